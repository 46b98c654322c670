/*
 * Lets the user pick an effect name and manage how the ingredients carrying that effect are
 * ranked. Choosing an effect fills two lists: the ingredient-effect links for it, ordered by their
 * stored Priority, and the priority overrides whose Effect1Id matches one of those links. Rows can
 * be reordered by drag and drop, and saving numbers them 1..n in on-screen order, writes them to
 * the database in one transaction, then tells MainForm to refresh. Overrides can be removed or
 * cleaned, and invalid ones are drawn in crimson. Window placement and the last chosen effect are
 * stored in settings on closing and restored by Load and Shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ReAlchemy.Properties;

namespace ReAlchemy
{
    public partial class PriorityForm : Form
    {
        /// <summary>
        /// Backing list for olvEffectIngr, which is given this same list object; it is kept sorted
        /// the way the view shows it so saving walks it in display order.
        /// </summary>
        List<IngrEffectView> AffIngredients = new List<IngrEffectView>();
        /// <summary>
        /// Backing list for olvOverrides; removal edits it directly and then rebuilds the view.
        /// </summary>
        List<OverrideView> EOverrides = new List<OverrideView>();

        public PriorityForm()
        {
            InitializeComponent();
        }

        private void PriorityForm_Shown(object sender, EventArgs e)
        {
            // The count check stops the names from being added a second time; Sorted is set after
            // filling, which sorts the items already added.
            if (cbEffect.Items.Count == 0)
            {
                foreach (EffectName effName in MainDB.tblEffectName)
                {
                    cbEffect.Items.Add(effName.ReqName);
                }
            }
            cbEffect.Sorted = true;

            if (Properties.Settings.Default.PFEffect != "")
            {
                // FindStringExact gives -1 for a name that is no longer listed, which clears the
                // selection; a valid index raises SelectedIndexChanged, which fills both lists.
                cbEffect.SelectedIndex = cbEffect.FindStringExact(Properties.Settings.Default.PFEffect);
            }
            olvEffectIngr.DragSource = new SimpleDragSource();
            // The false argument makes the sink refuse drops from other lists, so dragging only
            // rearranges rows within this list.
            olvEffectIngr.DropSink = new RearrangingDropSink(false);
        }

        private void FillIngrEffectList(string aEffect)
        {
            AffIngredients.Clear();

            // First throws if no effect has this ReqName; with duplicate names only the first
            // one's links are shown.
            EffectName sEffect = MainDB.dEffectNames.Values.Where(effname => effname.ReqName == aEffect).First();
            foreach (IngrEffect ieff in MainDB.dIngrEffects.Values.Where(ieff => ieff.EffNameID == sEffect.Id))
            {
                IngrEffectView ieffView = new IngrEffectView(ieff);
                AffIngredients.Add(ieffView);
            }
            
            // Sorting before assigning Objects makes the first display follow the stored
            // priorities.
            SortAffIngredientsByPriority();
            olvEffectIngr.Objects = AffIngredients;
        }

        private void FillOverrides(string aEffect)
        {
            EOverrides.Clear();

            // Every override is scanned once for each link of the effect.
            foreach (KeyValuePair<int, IngrEffect> iEffectLink in MainDB.dIngrEffects.Where(ieff => ieff.Value.Base.ReqName == aEffect))
            {
                foreach (KeyValuePair<int, PriorityOverride> ovr in MainDB.dOverride.Where(ovr => ovr.Value.Effect1Id == iEffectLink.Value.Id))
                {
                    EOverrides.Add(new OverrideView(ovr.Value));
                }
            }
            olvOverrides.Objects = EOverrides;
        }

        private void cbEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((string)cbEffect.SelectedItem != "")
            {
                FillIngrEffectList((string)cbEffect.SelectedItem);
                FillOverrides((string)cbEffect.SelectedItem);
            }
        }

        private void olvEffectIngr_ModelDropped(object sender, ModelDropEventArgs e)
        {
            // A drop that lands on nothing, or on anything other than an ingredient row, is
            // rejected.
            if (!(e.TargetModel is IngrEffectView))
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void SortAffIngredientsByPriority()
        {
            // List.Sort is not stable, so rows with equal priority may swap places.
            AffIngredients.Sort((a, b) => a.Priority.CompareTo(b.Priority));
        }

        /// <summary>
        /// Turns the visible order into priorities. Walking the rows top to bottom, three rows
        /// shown as C, A, B get Priority 1, 2, 3; the view is then sorted by that column and
        /// rebuilt, and the backing list is re-sorted so both agree.
        /// </summary>
        private void ReorderList()
        {
            int startPri = 0;
            OLVListItem item = null;
            do
            {
                // Starting from null gives the first row, and a null result after the last row
                // ends the loop.
                item = olvEffectIngr.GetNextItem(item);
                if ( item != null) 
                { 
                    (item.RowObject as IngrEffectView).Priority = ++startPri;
                }
            } while (item != null);
            olvEffectIngr.Sort(olvEffectIngr.GetColumn("Priority"), SortOrder.Ascending); olvEffectIngr.BuildList();
            SortAffIngredientsByPriority();
        }

        private void btnSavePriorities_Click(object sender, EventArgs e)
        {
            // Renumbering first makes the saved values match the current display even after a drag
            // or a Cost sort.
            ReorderList();
            List<IngrEffect> ieffs = new List<IngrEffect>();
            foreach (IngrEffectView ieff in AffIngredients)
            {
                // Each view keeps its own Priority copy until this writes it into the wrapped
                // IngrEffect.
                ieff.SavePriority();
                ieffs.Add(ieff.ieff);
            }
            MainDB.db.BeginTransaction();
            MainDB.db.UpdateAll(ieffs, true);
            MainDB.db.Commit();
            NotifyDBChanged();
        }

        private void NotifyDBChanged()
        {
            // Depends on a form named MainForm being open.
            MainForm f = (MainForm)Application.OpenForms["MainForm"]; 
            f.updatedOrdering();
        }

        private void olvEffectIngr_AfterSorting(object sender, AfterSortingEventArgs e)
        {
            // Only a Cost sort is copied into the backing list; other column sorts leave it in its
            // earlier order.
            if (e.ColumnToSort != null && e.ColumnToSort.AspectName == "Cost")
            {
                AffIngredients.Sort((a, b) => a.Cost.CompareTo(b.Cost));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PriorityForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While maximized or minimized, Location and Size describe that state, so
            // RestoreBounds is saved to keep the normal bounds.
            if (WindowState == FormWindowState.Maximized)
            {
                // Save window Location
                Properties.Settings.Default.PFLocation = RestoreBounds.Location;
                // Save window size
                Properties.Settings.Default.PFSize = RestoreBounds.Size;
                // Save maximized state
                Properties.Settings.Default.PFMaximised = true;
                // Save minimized state
                Properties.Settings.Default.PFMinimised = false;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                // Save window Location
                Properties.Settings.Default.PFLocation = Location;
                // Save window size
                Properties.Settings.Default.PFSize = Size;
                // Save maximized state
                Properties.Settings.Default.PFMaximised = false;
                // Save minimized state
                Properties.Settings.Default.PFMinimised = false;
            }
            else
            {
                // Save window Location
                Properties.Settings.Default.PFLocation = RestoreBounds.Location;
                // Save window size
                Properties.Settings.Default.PFSize = RestoreBounds.Size;
                // Save maximized state
                Properties.Settings.Default.PFMaximised = false;
                // Save minimized state
                Properties.Settings.Default.PFMinimised = true;
            }
            // The selected effect is saved so that Shown can select it again next time.
            Properties.Settings.Default.PFEffect = (string) cbEffect.SelectedItem;
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Load runs before Shown, so the window is placed before the effect list is filled.
        /// </summary>
        private void PriorityForm_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.PFMaximised)
            {
                WindowState = FormWindowState.Maximized;
                Location = Properties.Settings.Default.PFLocation;
                Size = Properties.Settings.Default.PFSize;
            }
            else if (Properties.Settings.Default.PFMinimised)
            {
                WindowState = FormWindowState.Minimized;
                Location = Properties.Settings.Default.PFLocation;
                Size = Properties.Settings.Default.PFSize;
            }
            else
            {
                Location = Properties.Settings.Default.PFLocation;
                Size = Properties.Settings.Default.PFSize;
            }

        }

        private void btnRemoveOverride_Click(object sender, EventArgs e)
        {
            bool updated = false;
            // Each selected override is removed from both the backing list and the database; the
            // view is rebuilt and MainForm told only if at least one was removed.
            foreach (OverrideView ov in olvOverrides.SelectedObjects)
            {
                EOverrides.Remove(ov);
                MainDB.RemoveOverride(ov.OvrObject);
                updated = true;
            }

            if (updated)
            {
                olvOverrides.BuildList();
                NotifyDBChanged();
            }

        }

        /// <summary>
        /// Lets other code refill the override list for the current effect after overrides change
        /// elsewhere.
        /// </summary>
        public void InvalidateOverrideList()
        {
            FillOverrides((string)cbEffect.SelectedItem);
        }

        private void btnCleanAllInvalid_Click(object sender, EventArgs e)
        {
            // Yes cleans only the selected effect, No cleans all of them, and Cancel does nothing.
            DialogResult toggle = MessageBox.Show("Do you want to perform clean up for\nThis effect only [Select Yes]\nAll effects [Select No]?", "Please confirm", MessageBoxButtons.YesNoCancel);
            int recycled = 0;
            if (toggle != DialogResult.Cancel)
            {
                if (toggle == DialogResult.Yes)
                {
                    recycled = MainDB.CleanOverrides((string) cbEffect.SelectedItem);
                }
                else
                {
                    // The empty string is what requests the all-effects cleanup; only this branch
                    // reports the count.
                    recycled = MainDB.CleanOverrides("");
                    MessageBox.Show(string.Format("{0} Items recycled", recycled),"Information");
                }
                // The list is refilled in both branches, but MainForm is told only when something
                // was removed.
                FillOverrides((string)cbEffect.SelectedItem);
                if (recycled > 0)
                {
                    NotifyDBChanged();
                }
            }
        }

        private void olvOverrides_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Any override that fails IsValid is drawn in crimson, the same state that Clean All
            // Invalid acts on.
            if (!(e.Model as OverrideView).OvrObject.IsValid())
            {
                e.Item.ForeColor = System.Drawing.Color.Crimson;
            }
        }
    }
    /// <summary>
    /// Display row for one ingredient-effect link. Cost and Priority are copied when it is built,
    /// so reordering changes only the view until SavePriority runs.
    /// </summary>
    public class IngrEffectView
    {
        public IngrEffect ieff;
        public string IngredientName
        {
            get
            {
                // Resolved through IngrID on each read, so the name is never cached.
                return ieff == null ? "" : MainDB.dIngredients[ieff.IngrID].Name;
            }
        }
        public double Cost;
        public int Priority;

        /// <summary>
        /// Replaced by the link's Id in the constructor.
        /// </summary>
        public int Id = -1;

        public IngrEffectView(IngrEffect ieLink)
        {
            ieff = ieLink;
            Id = ieLink.Id;
            Cost = ieLink.PowBase.cost;
            Priority = ieLink.Priority;
        }

        public void SavePriority() => ieff.Priority = Priority;
    }
    public class OverrideView
    {
        public Ingredient WinnerIngr;
        public Ingredient LoserIngr;
        private PriorityOverride fOvr;
        public PriorityOverride OvrObject
        {
            get
            {
                return fOvr;
            }
            // Clearing both cached ingredients makes FindWinnerLoser look them up again for the
            // new override.
            set
            {
                fOvr = value;
                WinnerIngr = null;
                LoserIngr = null;
                FindWinnerLoser();
            }
        }

        public string Description => getDescription();

        public OverrideView(PriorityOverride aOvr)
        {
            fOvr = aOvr;
            FindWinnerLoser();
        }

        /// <summary>
        /// Reloads the override from dOverride by HashKey when it is still stored there, otherwise
        /// keeps the current object, then re-resolves the winner and loser.
        /// </summary>
        public void InvalidateView()
        {
            PriorityOverride re;
            if (MainDB.dOverride.TryGetValue(fOvr.HashKey, out re))
            {
                fOvr = re;
            }
            WinnerIngr = null;
            LoserIngr = null;
            FindWinnerLoser();
        }

        private void FindWinnerLoser()
        {
            if (this.fOvr != null)
            {
                // Winner and loser are cached once found; InvalidateView and a new OvrObject clear
                // them to force a new lookup.
                if (this.WinnerIngr == null || this.LoserIngr == null)
                {
                    // WinnerId and LoserId are keys into dIngrEffects, and each link's IngrID then
                    // keys dIngredients.
                    this.WinnerIngr = MainDB.dIngredients[MainDB.dIngrEffects[fOvr.WinnerId].IngrID];
                    this.LoserIngr = MainDB.dIngredients[MainDB.dIngrEffects[fOvr.LoserId].IngrID];
                }
            }
        }

        private string getDescription()
        {
            FindWinnerLoser();
            // For a winner named Salt and a loser named Ash this gives "Salt" over "Ash".
            return string.Format("\"{0}\" over \"{1}\"", WinnerIngr.Name, LoserIngr.Name);
        }
    }
}
