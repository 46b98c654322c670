/*
 * Main window logic for an alchemy recipe calculator. It keeps the player's alchemy stats and the
 * checked ingredient list in step with the form controls. On "Find Recipes / Update" it turns
 * every two- and three-ingredient combination into a Recipe, drops duds, and shows the rest in a
 * virtual list that filters, priority overrides and potion making then act on. The recipeList
 * field and the static MainDB state are shared by all handlers. Two dirty flags, ingrListChanged
 * and orderingChanged, decide whether getRecipes rebuilds every combination or only recomputes the
 * recipes it already has. SetupGameMode has to run first, from the Shown event, because it opens
 * the database, fills ingrList and binds the list's data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Reflection;
using BrightIdeasSoftware;
using MadMilkman.Ini;

namespace ReAlchemy
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created lazily by ShowPriorityForm and set back to null when that window closes, so null
        /// means no priority window is open.
        /// </summary>
        PriorityForm priorityForm;
        About AboutForm;
        /// <summary>
        /// One dialog instance is reused for every "Set Ingredients" click; its list is reset
        /// before each showing.
        /// </summary>
        IngredientIn ingrForm = new IngredientIn();
        /// <summary>
        /// Shown around the long steps (building the list, applying filters, swapping a pair) so
        /// the user sees that work is in progress.
        /// </summary>
        SplashScreen splashScreen = new SplashScreen();
        /// <summary>
        /// Reused for every "make an amount" request; SetupValues prepares it with the recipe name
        /// and the allowed range before each showing.
        /// </summary>
        PotionCountSel potionCountForm = new PotionCountSel();
        /// <summary>
        /// Public and static so code outside the form can read the active mode. In this class only
        /// SetupGameMode assigns it, and Vanilla is the value used when no saved mode matches.
        /// </summary>
        public static GameMode game_mode = GameMode.Vanilla;

        /// <summary>
        /// Visible ingredients whose Checked flag is 1. It stays null until updatedIngrList first
        /// runs, which happens inside SetupGameMode.
        /// </summary>
        List<Ingredient>    ingrList;
        /// <summary>
        /// A full rebuild in getRecipes replaces this reference with a new list, so the data source
        /// has to be handed the new list afterwards; btFill_Click does that.
        /// </summary>
        List<Recipe>        recipeList = new List<Recipe>();

        /// <summary>
        /// Numbers in the scribed game log are parsed with this culture, so a '.' decimal separator
        /// is read correctly whatever the user's locale is.
        /// </summary>
        CultureInfo cultureUs = new CultureInfo("en-US");

        /// <summary>
        /// Autocomplete source for the effect filter box, refilled from the effect-name table each
        /// time the game mode is set up.
        /// </summary>
        AutoCompleteStringCollection asEffectStrings = new AutoCompleteStringCollection();
        /// <summary>
        /// Autocomplete source for the ingredient filter box, refilled with the checked ingredient
        /// names on every updatedIngrList call.
        /// </summary>
        AutoCompleteStringCollection asIngredientStrings = new AutoCompleteStringCollection();


        /// <summary>
        /// Starts true so the first recipe search builds every combination instead of trying to
        /// recompute an empty list.
        /// </summary>
        bool ingrListChanged = true;
        /// <summary>
        /// Set when priority ordering changes. getRecipes then clears the cached effect pairs and
        /// mixes the kept recipes again.
        /// </summary>
        bool orderingChanged = true;
        /// <summary>
        /// Numeric and favourite columns whose first sort should put the largest values on top;
        /// olvRecipes_BeforeSorting consults it.
        /// </summary>
        HashSet<OLVColumn> hsSortDescendingFirst;
        /// <summary>
        /// Columns 2 and 3 of the effect list, cached on the first overrides change so later
        /// toggles reuse the same column objects.
        /// </summary>
        OLVColumn colWin, colSwap;

        /// <summary>
        /// Set both by a right click and by a button cell click; the Make and Copy menu handlers
        /// act on whichever recipe was set last.
        /// </summary>
        public Recipe   RightClickedRecipe;
        public OLVColumn RightClickedColumn;
        /// <summary>
        /// The favourites checkbox state at the last apply. A checkbox that differs from it is
        /// shown in red as "changed but not applied".
        /// </summary>
        private bool lastfavfilter;



        /// <summary>
        /// Builds the controls, then gives the Favourite column custom getters and records which
        /// columns sort descending first.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Favourites show image 0 of imgListFavourites; returning null shows no image, so
            // non-favourites have an empty cell.
            olvcFavourite.ImageGetter = delegate (object model)
            {
                if (((Recipe)model).Favourite)
                    return 0;
                return null;
            };

            // An empty aspect keeps the Favourite column free of text, so only the image is drawn.
            olvcFavourite.AspectGetter = delegate (object model)
            {
                return "";
            };
            hsSortDescendingFirst = new HashSet<OLVColumn>() { olvcFavourite, olvcValue, olvcTotalValue, olvcIngrCount, olvcPotionCount, olvcEffectCount };
        }

        /// <summary>
        /// Wired to the "Ingredients used:" label's Click event and does nothing.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the ingredient picker with a fresh list. Only OK applies the choice; cancelling
        /// leaves ingrList and the dirty flags as they were.
        /// </summary>
        private void btSetIngredients_Click(object sender, EventArgs e)
        {
            ingrForm.ResetList();
            if (ingrForm.ShowDialog(this) == DialogResult.OK)
            {
                updatedIngrList();
            }
        }

        //...................................................................................
        private void setIngredientString()
        {
            // Both counts ignore hidden ingredients. For example, with 10 visible ingredients, 0
            // checked shows "None", 10 checked shows "All" and 4 checked shows "4".
            int all_count = MainDB.tblIngredient.Where(ingr => !ingr.Hidden).Count();
            int checked_count = MainDB.tblIngredient.Where(ingr => !ingr.Hidden).Where(ingr => ingr.Checked == 1).Count();
            if (checked_count == 0)
                lblICount.Text = "None";
            else if (checked_count == all_count)
                lblICount.Text = "All";
            else
                lblICount.Text = checked_count.ToString();
        }
        //...................................................................................
        public void updatedIngrList()
        {
            // Refreshes the label, rebuilds ingrList from the table and marks it changed, so the
            // next search rebuilds all combinations instead of recalculating.
            setIngredientString();
            ingrList = MainDB.tblIngredient.Where(ingr => !ingr.Hidden).Where(ingr => ingr.Checked == 1).ToList();
            ingrListChanged = true;
            // Cleared before refilling, so the ingredient autocomplete offers exactly the names in
            // the new ingrList.
            asIngredientStrings.Clear();
            foreach (Ingredient ingr in ingrList)
            {
                asIngredientStrings.Add(ingr.Name);
            }
            // Only flags the button; no recipes are computed until the user presses Find.
            listNeedsUpdate();
        }
        //...................................................................................
        public void updatedOrdering()
        {
            // Forces the next getRecipes call to clear the effect-pair cache and mix every kept
            // recipe again.
            orderingChanged = true;
            listNeedsUpdate();
        }
        //...................................................................................

        public void listNeedsUpdate()
        {
            // A bold Find button is the only visible "stale list" signal; btFill_Click sets it
            // back to Regular after a recalculation.
            btFill.Font = new Font(btFill.Font, FontStyle.Bold);
        }
        //...................................................................................
        public void setUseOverrides(bool aOn)
        {
            // Does nothing when the setting is unchanged, so repeated calls with the same value
            // leave the cache and the columns alone.
            if (MainDB.useOverrides != aOn)
            {
                MainDB.useOverrides = aOn;
                // The cached effect pairs chose their winners under the old setting.
                MainDB.dEffectPairs.Clear();
                // Marks the ingredient list changed, which makes the next search rebuild all
                // combinations under the new setting.
                updatedIngrList();
                if (colWin == null || colSwap == null)
                {
                    // Indexes follow the effect list's column order: 2 is "Ingredient Wins" and 3
                    // is the "Wrong?" swap button.
                    colWin = olvSelEffects.GetColumn(2);
                    colSwap = olvSelEffects.GetColumn(3);
                }
                colWin.IsVisible = aOn;
                colSwap.IsVisible = aOn;
                // Needed after changing IsVisible, otherwise the list keeps showing its old column
                // set.
                olvSelEffects.RebuildColumns();
            }
        }
        //...................................................................................

        private void SetupGameMode(GameMode amode)
        {
            // Closes the open database first, because a different mode opens its own database
            // below.
            if (MainDB.db != null)
            {
                MainDB.closeDB();
            }

            game_mode = amode;
            string postfix = "";
            if (game_mode == GameMode.Vanilla)
            {
                postfix = "Vanilla";
                vanillaToolStripMenuItem.Checked = true;
                enderalToolStripMenuItem.Checked = false;
            }
            else if (game_mode == GameMode.Enderal)
            {
                postfix = "Enderal";
                vanillaToolStripMenuItem.Checked = false;
                enderalToolStripMenuItem.Checked = true;
            }
            // The window title shows the assembly's major, minor and build numbers together with
            // the mode name.
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            Text = String.Format("Skyrim ReAlchemy Calculator (v{0}.{1}.{2}) {3} Mode", ver.Major, ver.Minor, ver.Build, postfix);
            // Clearing all pages and adding back one means only the active mode's player controls
            // can be seen or edited.
            tabCStats.TabPages.Clear();
            if (game_mode == GameMode.Vanilla)
            {
                tabCStats.TabPages.Add(tpVanilla);
            }
            else if (game_mode == GameMode.Enderal)
            {
                tabCStats.TabPages.Add(tpEnderal);
            }

            // Without a database nothing else can work, so a failed open ends the application and
            // skips the rest of the setup.
            if (!MainDB.openDB())
            {
                Application.Exit();
                return;
            }

            // Loads the new mode's checked ingredients; this also sets ingrListChanged, so the
            // first search in this mode rebuilds everything.
            updatedIngrList();
            // The effect names of the mode before are dropped from the autocomplete list.
            asEffectStrings.Clear();
            foreach (EffectName efn in MainDB.tblEffectName)
            {
                asEffectStrings.Add(efn.ReqName);
            }
            // Both filter boxes suggest and append from custom sources, so typed names match the
            // database's own spelling.
            tboxEffectFilter.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tboxEffectFilter.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tboxEffectFilter.AutoCompleteCustomSource = asEffectStrings;

            tboxIngrFilter.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tboxIngrFilter.AutoCompleteSource = AutoCompleteSource.CustomSource;
            tboxIngrFilter.AutoCompleteCustomSource = asIngredientStrings;

            // Index 0 is "All" or "Any" in each combo, so every filter starts inactive; the change
            // handlers also set their labels back to black.
            cboxEffKindFilter.SelectedIndex = 0;
            cboxFIngrCount.SelectedIndex = 0;
            cboxFEffCOp.SelectedIndex = 0;
            cboxFValueOp.SelectedIndex = 0;

            // Writing the stored stats into the controls fires their change events, which mark the
            // list as needing an update.
            setPlayerToFields();

            setFiltersHidden();

            // Re-applies the menu's checked state to MainDB and to the effect-list columns. It
            // acts only when MainDB's value differs.
            setUseOverrides(tsmiUseOverrides.Checked);


            // Empties the shared list before a new data source is bound to it, so no recipe from
            // the previous mode stays visible.
            recipeList.Clear();

            InvalidateNameAndValue(null);
            olvRecipes.VirtualListDataSource = new RecipeListDataSource(recipeList);

            // Runs last, so any ini prompts appear after the window is fully set up for the new
            // mode.
            checkIniFile();
        }

        //...................................................................................
        void MainForm_Shown(object sender, EventArgs e)
        {
            // Restores the mode saved at closing. Any other saved text sets up the current
            // game_mode, which is Vanilla unless it was changed earlier.
            if (Properties.Settings.Default.GameMode == "Enderal")
            {
                SetupGameMode(GameMode.Enderal);
            }
            else if (Properties.Settings.Default.GameMode == "Vanilla")
            {
                SetupGameMode(GameMode.Vanilla);
            }
            else
            {
                SetupGameMode(game_mode);
            }

        }

        //...................................................................................
        private void setPlayerToFields()
        {
            // Only the active mode's controls are written. Setting Text and Checked fires the
            // change handlers, which mark the list stale.
            if (game_mode == GameMode.Vanilla)
            {
                tboxPAlchLevel.Text = MainDB.va_player.AlchemyLevel.ToString();
                tboxPFortifyAlch.Text = MainDB.va_player.FortifyAlchemy.ToString();
                // The perk level is matched to its item text, so level 3 selects the item "3". A
                // level outside 0 to 5 gives index -1, which means no selection.
                cboxPLoreLevel.SelectedIndex = cboxPLoreLevel.Items.IndexOf(MainDB.va_player.AlchemistPerkLevel.ToString());

                cbPPhysician.Checked = MainDB.va_player.Physician;
                cbPImpElixirs.Checked = MainDB.va_player.Benefactor;
                cbPImpPoisons.Checked = MainDB.va_player.Poisoner;
                cbPPurification.Checked = MainDB.va_player.Purity;
            }
            else if (game_mode == GameMode.Enderal)
            {
                tboxEPAlchLevel.Text = MainDB.en_player.AlchemyLevel.ToString();
                tboxEPFortifyAlch.Text = MainDB.en_player.FortifyAlchemy.ToString();
                // The same text match for Enderal, whose combo holds only the items 0, 1 and 2.
                cboxEPOintmentLore.SelectedIndex = cboxEPOintmentLore.Items.IndexOf(MainDB.en_player.OintmentLore.ToString());

                cbEPPoisonCook.Checked = MainDB.en_player.PoisonCook;
                cbEPMasterBrewer.Checked = MainDB.en_player.MasterBrewer;
                cbEPPurity.Checked = MainDB.en_player.Purity;
            }

        }
        //...................................................................................
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the database before the mode and window placement are saved, so both happen
            // on every close.
            MainDB.closeDB();
            if (game_mode == GameMode.Enderal)
            {
                Properties.Settings.Default.GameMode = "Enderal";
            }
            else
            {
                Properties.Settings.Default.GameMode = "Vanilla";
            }

            if (WindowState == FormWindowState.Maximized)
            {
                // Use the RestoreBounds as the current values will be 0, 0 and the size of the screen
                Properties.Settings.Default.MainLocation = RestoreBounds.Location;
                Properties.Settings.Default.MainSize = RestoreBounds.Size;
                Properties.Settings.Default.MainMaximised = true;
                Properties.Settings.Default.MainMinimised = false;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                // In the normal state the live Location and Size are the placement to restore.
                Properties.Settings.Default.MainLocation = Location;
                Properties.Settings.Default.MainSize = Size;
                Properties.Settings.Default.MainMaximised = false;
                Properties.Settings.Default.MainMinimised = false;
            }
            else
            {
                // A minimised window's own Location and Size do not describe its normal placement,
                // so RestoreBounds is saved as it is for a maximised one.
                Properties.Settings.Default.MainLocation = RestoreBounds.Location;
                Properties.Settings.Default.MainSize = RestoreBounds.Size;
                Properties.Settings.Default.MainMaximised = false;
                Properties.Settings.Default.MainMinimised = true;
            }

            // Persists the mode and the placement so MainForm_Load and MainForm_Shown can restore
            // them on the next start.
            Properties.Settings.Default.Save();

        }

        //...................................................................................
        private void getRecipes()
        {
            // Update() repaints the label at once, because the loops below block the message loop
            // until they finish.
            lblStatus.Text = "Calculating recipe combinations...";
            lblStatus.Update();
            // The cached effect pairs chose their winners under the old ordering, so both passes
            // below start from an empty cache when it changed.
            if (orderingChanged)
                MainDB.dEffectPairs.Clear();
            // Full rebuild: every two- and three-ingredient combination becomes a Recipe, and only
            // the ones that are not duds are kept.
            if (ingrListChanged)
            {
                recipeList = new List<Recipe>();

                progCalc.Value = 0;
                progCalc.Visible = true;

                int len = ingrList.Count;
                // C(n,2) + C(n,3) gives the progress bar's maximum. With n = 5 ingredients that is
                // 10 + 10 = 20 steps, one per combination tried.
                int combinations = len * (len - 1) / 2 + len * (len - 1) * (len - 2) / 6;
                int ccnt = 0;
                progCalc.Maximum = combinations;
                // With fewer than two ingredients no pair exists, and the loop is skipped to leave
                // an empty list.
                if (ingrList.Count >= 2)
                {
                    var ingr_combinations2 = new Combinatorics.Collections.Combinations<Ingredient>(ingrList, 2);
                    {
                        foreach (List<Ingredient> combo in ingr_combinations2)
                        {
                            // Stops if the enumerator yields a shorter combination than asked for,
                            // so a Recipe is never built from too few ingredients.
                            if (combo.Count < 2) break;

                            Recipe r = new Recipe(combo);
                            // Duds are still counted for progress but are not added, so recipeList
                            // can be much shorter than the number of combinations.
                            if (!r.IsDud())
                                recipeList.Add(r);

                            progCalc.Value = ++ccnt;
                        }
                    }
                }

                // Triples come after pairs, so ccnt continues from the pair count up to the total
                // computed above.
                if (ingrList.Count >= 3)
                {
                    var ingr_combinations3 = new Combinatorics.Collections.Combinations<Ingredient>(ingrList, 3);
                    {
                        foreach (List<Ingredient> combo in ingr_combinations3)
                        {
                            if (combo.Count < 3) break;

                            Recipe r = new Recipe(combo);
                            if (!r.IsDud())
                                recipeList.Add(r);

                            progCalc.Value = ++ccnt;
                        }
                    }
                }

                Cursor.Current = Cursors.WaitCursor;

                splashScreen.Show();
                splashScreen.Update();

                lblStatus.Text = String.Format("Making list of {0} items sortable and filtrable... Please be patient...", recipeList.Count);
                lblStatus.Update();
                progCalc.Update();
                progCalc.Visible = false;
                splashScreen.Hide();
                lblStatus.Update();
            }
            else
            {
                // Incremental path: the same ingredient set, so the existing recipes are
                // recomputed in place instead of rebuilt.
                lblStatus.Text = "Recalculating recipes ...";
                lblStatus.Update();

                // Drops recipes that can no longer be made, such as those whose potions were all
                // made through DoMakePotions.
                recipeList = recipeList.Where(r => r.PotionCount > 0).ToList();

                // When the priority ordering changed, MixPotion runs again on the emptied cache,
                // so no old winner is reused.
                if (orderingChanged)
                {
                    foreach (Recipe r in recipeList)
                    {
                        r.MixPotion();
                    }
                }
                // Effect powers are reset globally, then per recipe, so the next read picks up
                // changed player stats such as alchemy level or perks.
                MainDB.InvalidateEffectPowers();
                foreach (Recipe r in recipeList)
                {
                    r.InvalidateEffects();
                }
            }
            // Re-applies the current filter controls to the new data; this also updates the status
            // text with the displayed count.
            btnApplyFilters.PerformClick();
            Cursor.Current = Cursors.Default;

            // Both flags are cleared only after a successful pass, so an exception above leaves
            // the next search doing the same work again.
            ingrListChanged = false;
            orderingChanged = false;

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Opens the ingredient dialog first when nothing is checked, giving the user a chance to
        /// pick before the search runs.
        /// </summary>
        private void btFill_Click(object sender, EventArgs e)
        {
            if (ingrList.Count == 0)
            {
                btSetIngredients.PerformClick();
            }
            // Updates are batched so the virtual list repaints once, at EndUpdate, instead of
            // after every change.
            olvRecipes.BeginUpdate();

            getRecipes();
            // The previously selected recipe is kept so the name, value and detail panels refresh
            // for it after the recalculation.
            Recipe r = (Recipe)olvRecipes.SelectedObject;
            InvalidateNameAndValue(r);
            if (r != null)
            {
                // Tells EffectPair whether the shown recipe is a poison before its effects are
                // bound to the detail list.
                EffectPair.defpoison = r.IsPoison();
            }
            olvSelEffects.Objects = r?.Effects;
            olvIngredients.Objects = r?.Ingredients;
            // Clears the bold "stale" signal set by listNeedsUpdate.
            btFill.Font = new Font(btFill.Font, FontStyle.Regular);

            // Filters become usable only once a list exists.
            btnApplyFilters.Enabled = true;

            // just refresh it
            ((RecipeListDataSource)olvRecipes.VirtualListDataSource).Data = recipeList;

            // Counts through the data source, which reflects the current filter.
            lblStatus.Text = String.Format("Displaying {0} Items", olvRecipes.VirtualListDataSource.GetObjectCount());
            olvRecipes.BuildList();
            // Scrolls back to the kept selection so the user does not lose their place in a long
            // list.
            olvRecipes.EnsureModelVisible(r);
            olvRecipes.EndUpdate();
        }

        private void gridRecipes_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void gridRecipes_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the current selection so it can be restored after the filter is replaced.
        /// </summary>
        private void btnApplyFilters_Click(object sender, EventArgs e)
        {
            Recipe r = (Recipe)olvRecipes.SelectedObject;
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Applying filters ...";
            lblStatus.Update();

            splashScreen.Show();
            splashScreen.Update();

            lastfavfilter = cbFilterFavourites.Checked;
            // A RecipeFilter is built only when at least one control differs from its default;
            // otherwise filtering is switched off completely.
            if (tboxNameFilter.Text != "" || lboxIngrFilters.Items.Count > 0 || lboxEffFilters.Items.Count > 0 ||
                cboxEffKindFilter.SelectedIndex != 0 || cboxFIngrCount.SelectedIndex != 0 || 
                cboxFEffCOp.SelectedIndex != 0 || cboxFValueOp.SelectedIndex != 0 || cbFilterFavourites.Checked)
            {
                // The two text boxes are parsed as integers; their Validating handlers cancel
                // focus changes away from text that is not a number.
                var filter = new RecipeFilter(tboxNameFilter.Text, lboxIngrFilters.Items, lboxEffFilters.Items,
                    cboxEffKindFilter.SelectedIndex, cboxFIngrCount.SelectedIndex, cboxFEffCOp.SelectedIndex, int.Parse(tboxFEffCVal.Text),
                    cboxFValueOp.SelectedIndex, int.Parse(tboxFValue.Text), 
                    cbFilterFavourites.Checked);
                olvRecipes.UseFiltering = true;
                olvRecipes.ModelFilter = filter;
                btnClearFilters.Enabled = true;
            }
            else
            {
                olvRecipes.ModelFilter = null;
                olvRecipes.UseFiltering = false;
                btnClearFilters.Enabled = false;
            }

            // Label colours: black is the default, red is changed but not applied, and blue is
            // applied. Only active filters turn blue here.
            if (tboxNameFilter.Text != "")
                lblNameFilter.ForeColor = Color.Blue;

            if (lboxIngrFilters.Items.Count > 0)
                lblIngrFilter.ForeColor = Color.Blue;

            if (lboxEffFilters.Items.Count > 0)
                lblEffectFilter.ForeColor = Color.Blue;


            if (cboxEffKindFilter.SelectedIndex != 0)
                lblEffKindFilter.ForeColor = Color.Blue;

            if (cboxFIngrCount.SelectedIndex != 0)
                lblFIngrCount.ForeColor = Color.Blue;

            if (cboxFEffCOp.SelectedIndex != 0)
                lblFEffCount.ForeColor = Color.Blue;

            if (cboxFValueOp.SelectedIndex != 0)
                lblFValue.ForeColor = Color.Blue;

            // The checkbox now matches the applied state, so its "changed" red goes back to black.
            if (cbFilterFavourites.Checked == lastfavfilter)
                cbFilterFavourites.ForeColor = Color.Black;

            Cursor.Current = Cursors.Default;
            splashScreen.Hide();
            // Restores the selection made before filtering; a recipe that the filter removed can
            // no longer be shown.
            olvRecipes.SelectedObject = r;
            lblStatus.Text = String.Format("Displaying {0} Items", olvRecipes.VirtualListDataSource.GetObjectCount());

        }

        /// <summary>
        /// Red while typing means that a name filter is pending until Apply is pressed.
        /// </summary>
        private void tboxNameFilter_TextChanged(object sender, EventArgs e)
        {
            if (tboxNameFilter.Text == "")
                lblNameFilter.ForeColor = Color.Black;
            else
                lblNameFilter.ForeColor = Color.Red;

        }

        private void tboxIngrFilter_TextChanged(object sender, EventArgs e)
        {
        }

        private void tboxEffectFilter_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Index 0 ("All") means no filter by effect kind.
        /// </summary>
        private void cboxEffKindFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxEffKindFilter.SelectedIndex == 0) lblEffKindFilter.ForeColor = Color.Black;
            else lblEffKindFilter.ForeColor = Color.Red;
        }

        /// <summary>
        /// An empty box becomes "0". Text that is not an integer cancels validation and selects the
        /// text, so focus stays until it is corrected.
        /// </summary>
        private void tboxPAlchLevel_Validating(object sender, CancelEventArgs e)
        {
            if (tboxPAlchLevel.Text == "") tboxPAlchLevel.Text = "0";
            int i;
            if (!int.TryParse(tboxPAlchLevel.Text, out i))
            {
                e.Cancel = true; tboxPAlchLevel.SelectAll();
            }
        }

        /// <summary>
        /// Runs only after validation succeeds, so the parse cannot meet text that is not a number.
        /// </summary>
        private void tboxPAlchLevel_Validated(object sender, EventArgs e)
        {
            MainDB.va_player.AlchemyLevel = int.Parse(tboxPAlchLevel.Text);
        }

        /// <summary>
        /// The Enderal alchemy level uses the same empty-to-zero rule and the same integer check.
        /// </summary>
        private void tboxEPAlchLevel_Validating(object sender, CancelEventArgs e)
        {
            if (tboxEPAlchLevel.Text == "") tboxEPAlchLevel.Text = "0";
            int i;
            if (!int.TryParse(tboxEPAlchLevel.Text, out i))
            {
                e.Cancel = true;
                tboxEPAlchLevel.SelectAll();
            }
        }

        /// <summary>
        /// Stores the validated level in the Enderal player record.
        /// </summary>
        private void tboxEPAlchLevel_Validated(object sender, EventArgs e)
        {
            MainDB.en_player.AlchemyLevel = int.Parse(tboxEPAlchLevel.Text);
        }

        /// <summary>
        /// Fortify Alchemy accepts any integer; empty text becomes "0".
        /// </summary>
        private void tboxPFortifyAlch_Validating(object sender, CancelEventArgs e)
        {
            if (tboxPFortifyAlch.Text == "") tboxPFortifyAlch.Text = "0";
            int i;
            if (!int.TryParse(tboxPFortifyAlch.Text, out i))
            {
                e.Cancel = true; tboxPFortifyAlch.SelectAll();
            }
        }

        /// <summary>
        /// Stores the validated fortify value in the Vanilla player record.
        /// </summary>
        private void tboxPFortifyAlch_Validated(object sender, EventArgs e)
        {
            MainDB.va_player.FortifyAlchemy = int.Parse(tboxPFortifyAlch.Text);
        }

        /// <summary>
        /// The Enderal fortify box uses the same empty-to-zero rule and the same integer check.
        /// </summary>
        private void tboxEPFortifyAlch_Validating(object sender, CancelEventArgs e)
        {
            if (tboxEPFortifyAlch.Text == "") tboxEPFortifyAlch.Text = "0";
            int i;
            if (!int.TryParse(tboxEPFortifyAlch.Text, out i))
            {
                e.Cancel = true; tboxEPFortifyAlch.SelectAll();
            }
        }

        /// <summary>
        /// Stores the validated fortify value in the Enderal player record.
        /// </summary>
        private void tboxEPFortifyAlch_Validated(object sender, EventArgs e)
        {
            MainDB.en_player.FortifyAlchemy = int.Parse(tboxEPFortifyAlch.Text);
        }

        /// <summary>
        /// Reads the selected item text ("0" to "5") as the perk level and marks the recipe list
        /// stale.
        /// </summary>
        private void cboxPLoreLevel_SelectedValueChanged(object sender, EventArgs e)
        {
            MainDB.va_player.AlchemistPerkLevel = int.Parse(cboxPLoreLevel.Text);
            listNeedsUpdate();
        }

        /// <summary>
        /// The ointment lore level goes from "0" to "2" and is stored in the same way.
        /// </summary>
        private void cboxEPOintmentLore_SelectedValueChanged(object sender, EventArgs e)
        {
            MainDB.en_player.OintmentLore = int.Parse(cboxEPOintmentLore.Text);
            listNeedsUpdate();
        }

        /// <summary>
        /// Each perk checkbox writes straight into the player record and flags the list as needing
        /// a recalculation.
        /// </summary>
        private void cbEPPoisonCook_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.en_player.PoisonCook = cbEPPoisonCook.Checked;

            listNeedsUpdate();
        }

        private void cbEPMasterBrewer_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.en_player.MasterBrewer = cbEPMasterBrewer.Checked;

            listNeedsUpdate();
        }

        private void cbEPPurity_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.en_player.Purity = cbEPPurity.Checked;

            listNeedsUpdate();
        }

        private void cbPPhysician_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.va_player.Physician = cbPPhysician.Checked;
            listNeedsUpdate();
        }

        private void cbPImpElixirs_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.va_player.Benefactor = cbPImpElixirs.Checked;
            listNeedsUpdate();
        }

        private void cbPImpPoisons_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.va_player.Poisoner = cbPImpPoisons.Checked;
            listNeedsUpdate();
        }

        private void cbPPurification_CheckedChanged(object sender, EventArgs e)
        {
            MainDB.va_player.Purity = cbPPurification.Checked;
            listNeedsUpdate();
        }

        /// <summary>
        /// Editing only marks the list stale; the value reaches the player record in the Validated
        /// handler.
        /// </summary>
        private void tboxPAlchLevel_TextChanged(object sender, EventArgs e)
        {
            listNeedsUpdate();
        }

        private void tboxEPAlchLevel_TextChanged(object sender, EventArgs e)
        {
            listNeedsUpdate();
        }

        private void tboxPFortifyAlch_TextChanged(object sender, EventArgs e)
        {
            listNeedsUpdate();
        }

        private void tboxEPFortifyAlch_TextChanged(object sender, EventArgs e)
        {
            listNeedsUpdate();
        }


        /// <summary>
        /// Resets every filter control to its default, turns off model filtering and shows the full
        /// count.
        /// </summary>
        private void btnClearFilters_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Removing filters ...";
            lblStatus.Update();

            splashScreen.Show();
            splashScreen.Update();

            tboxNameFilter.Text = "";
            tboxIngrFilter.Text = "";
            // Clicking the clear buttons also empties the include and exclude list boxes and
            // resets their labels.
            btnFClrIngr.PerformClick();
            tboxEffectFilter.Text = "";
            btnFClrEff.PerformClick();
            cboxEffKindFilter.SelectedIndex = 0;

            cboxFIngrCount.SelectedIndex = 0;
            cboxFEffCOp.SelectedIndex = 0;
            cboxFValueOp.SelectedIndex = 0;

            // Reset before unchecking, so the CheckedChanged handler sees matching states and does
            // not turn the box red.
            lastfavfilter = false;
            cbFilterFavourites.Checked = false;

            olvRecipes.ModelFilter = null;
            olvRecipes.UseFiltering = false;

            Cursor.Current = Cursors.Default;
            splashScreen.Hide();
            lblStatus.Text = String.Format("Displaying {0} Items", olvRecipes.VirtualListDataSource.GetObjectCount());

            lblNameFilter.ForeColor = Color.Black;
            lblIngrFilter.ForeColor = Color.Black;
            lblEffectFilter.ForeColor = Color.Black;
            lblEffKindFilter.ForeColor = Color.Black;
            lblFIngrCount.ForeColor = Color.Black;
            lblFEffCount.ForeColor = Color.Black;
            lblFValue.ForeColor = Color.Black;
            cbFilterFavourites.ForeColor = Color.Black;

            btnClearFilters.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// While focus is in the filter panel, Enter presses Apply Filters.
        /// </summary>
        private void OnFilterBoxEnter(object sender, EventArgs e)
        {
            AcceptButton = btnApplyFilters;
        }

        private void OnFilterBoxLeave(object sender, EventArgs e)
        {
            AcceptButton = null;
        }

        /// <summary>
        /// While focus is on the player stats tab, Enter presses Find Recipes.
        /// </summary>
        private void OnPlayerBoxEnter(object sender, EventArgs e)
        {
            AcceptButton = btFill;
        }

        private void OnPlayerBoxLeave(object sender, EventArgs e)
        {
            // On Enter, Mono moves the focus to the accept button first and presses it only if
            // it is still the accept button then.
            if (ActiveControl != AcceptButton)
                AcceptButton = null;
        }

        /// <summary>
        /// While typing in the ingredient box, Enter adds it as an include entry.
        /// </summary>
        private void OnFilterIngrEnter(object sender, EventArgs e)
        {
            AcceptButton = btnFAddIngr;
        }

        private void OnFilterIngrLeave(object sender, EventArgs e)
        {
            AcceptButton = null;
        }

        /// <summary>
        /// While typing in the effect box, Enter adds it as an include entry.
        /// </summary>
        private void tboxEffectFilter_Enter(object sender, EventArgs e)
        {
            AcceptButton = btnFAddEff;
        }

        private void tboxEffectFilter_Leave(object sender, EventArgs e)
        {
            AcceptButton = null;
        }

        /// <summary>
        /// Shared by the Inc. and Ex. buttons; the sender decides whether the entry gets a "+" or a
        /// "-" prefix.
        /// </summary>
        private void btnFAddIngr_Click(object sender, EventArgs e)
        {
            if (tboxIngrFilter.Text != "")
            {
                foreach (string s in lboxIngrFilters.Items)
                {
                    // The duplicate check skips the prefix and ignores case, so "+Salt" blocks a
                    // later " salt " from being added with either sign.
                    if (s.Substring(1, s.Length - 1).ToLower() == tboxIngrFilter.Text.Trim().ToLower())
                        return;
                }
                if (sender == btnFAddIngr)
                    lboxIngrFilters.Items.Add("+" + tboxIngrFilter.Text.Trim());
                else if (sender == btnFAddIngrE)
                    lboxIngrFilters.Items.Add("-" + tboxIngrFilter.Text.Trim());
                // The box is emptied and refocused so the next name can be typed straight away.
                tboxIngrFilter.Clear(); tboxIngrFilter.Focus();
                lblIngrFilter.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// After removal the selection stays at the same position, or moves to the new last item.
        /// With three items, removing index 2 selects index 1.
        /// </summary>
        private void btnFRemIngr_Click(object sender, EventArgs e)
        {
            if (lboxIngrFilters.SelectedIndex >= 0)
            {
                int i = lboxIngrFilters.SelectedIndex;
                lboxIngrFilters.Items.RemoveAt(lboxIngrFilters.SelectedIndex);
                if (lboxIngrFilters.Items.Count <= i)
                    i = lboxIngrFilters.Items.Count - 1;
                if (lboxIngrFilters.Items.Count > 0)
                    lboxIngrFilters.SelectedIndex = i;
                else
                    lblIngrFilter.ForeColor = Color.Black;
            }
        }

        private void btnFClrIngr_Click(object sender, EventArgs e)
        {
            lboxIngrFilters.Items.Clear();
            lblIngrFilter.ForeColor = Color.Black;
        }

        private void lboxIngrFilters_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Delete in the list box does the same as the Del button.
        /// </summary>
        private void lboxIngrFilters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                btnFRemIngr.PerformClick();
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A saved size of 0 by 0 means no placement has been saved yet, so the layout default is
        /// kept.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.MainSize != new Size(0, 0))
            {
                if (Properties.Settings.Default.MainMaximised)
                {
                    WindowState = FormWindowState.Maximized;
                    Location = Properties.Settings.Default.MainLocation;
                    Size = Properties.Settings.Default.MainSize;
                }
                else if (Properties.Settings.Default.MainMinimised)
                {
                    WindowState = FormWindowState.Minimized;

                    Location = Properties.Settings.Default.MainLocation;
                    Size = Properties.Settings.Default.MainSize;
                }
                else
                {
                    Location = Properties.Settings.Default.MainLocation;
                    Size = Properties.Settings.Default.MainSize;
                }
            }
        }

        /// <summary>
        /// Collapses the filter panel and shows image 1 of imgListCollapse with the "Show" text.
        /// </summary>
        private void setFiltersHidden()
        {
            lblFilterSH.Text = "Show Filters";
            lblFilterSH.ImageIndex = 1;
            splitContainer1.Panel1Collapsed = true;
        }

        /// <summary>
        /// Expands the filter panel and shows image 0 of imgListCollapse with the "Hide" text.
        /// </summary>
        private void setFiltersVisible()
        {
            lblFilterSH.Text = "Hide Filters";
            lblFilterSH.ImageIndex = 0;
            splitContainer1.Panel1Collapsed = false;
        }

        private void toggleFiltersVisible()
        {
            if (splitContainer1.Panel1Collapsed)
                setFiltersVisible();
            else
                setFiltersHidden();
        }
        private void lblFilterSH_Click(object sender, EventArgs e)
        {
            toggleFiltersVisible();
        }

        /// <summary>
        /// Works like the ingredient version: "+" for include, "-" for exclude, and no duplicates
        /// whatever the sign or case.
        /// </summary>
        private void btnFAddEff_Click(object sender, EventArgs e)
        {
            if (tboxEffectFilter.Text != "")
            {
                foreach (string s in lboxEffFilters.Items)
                {
                    if (s.Substring(1, s.Length - 1).ToLower() == tboxEffectFilter.Text.Trim().ToLower())
                        return;
                }
                if (sender == btnFAddEff)
                    lboxEffFilters.Items.Add("+" + tboxEffectFilter.Text.Trim());
                else if (sender == btnFAddEffE)
                    lboxEffFilters.Items.Add("-" + tboxEffectFilter.Text.Trim());

                tboxEffectFilter.Clear(); tboxEffectFilter.Focus();

                lblEffectFilter.ForeColor = Color.Red;
            }

        }

        private void btnFClrEff_Click(object sender, EventArgs e)
        {
            lboxEffFilters.Items.Clear();
            lblEffectFilter.ForeColor = Color.Black;

        }

        /// <summary>
        /// Removes the selected effect entry and keeps a nearby selection, as btnFRemIngr_Click
        /// does for ingredients.
        /// </summary>
        private void btnFRemEff_Click(object sender, EventArgs e)
        {
            if (lboxEffFilters.SelectedIndex >= 0)
            {
                int i = lboxEffFilters.SelectedIndex;
                lboxEffFilters.Items.RemoveAt(lboxEffFilters.SelectedIndex);
                if (lboxEffFilters.Items.Count <= i)
                    i = lboxEffFilters.Items.Count - 1;
                if (lboxEffFilters.Items.Count > 0)
                    lboxEffFilters.SelectedIndex = i;
                else
                    lblEffectFilter.ForeColor = Color.Black;
            }

        }

        private void lboxEffFilters_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                btnFRemEff.PerformClick();
            }
        }

        /// <summary>
        /// Index 0 is "Any"; the other items limit recipes to 2 or 3 ingredients.
        /// </summary>
        private void cboxFIngrCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxFIngrCount.SelectedIndex == 0) lblFIngrCount.ForeColor = Color.Black;
            else lblFIngrCount.ForeColor = Color.Red;

        }

        /// <summary>
        /// Index 0 ("Any") ignores the count box; the other operators make it a pending filter.
        /// </summary>
        private void cboxFEffCOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxFEffCOp.SelectedIndex > 0) lblFEffCount.ForeColor = Color.Red;
            else lblFEffCount.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clamps the effect count to 1 through 6: "9" becomes "6", "0" becomes "1", and text that
        /// is not a number cancels validation.
        /// </summary>
        private void tboxFEffCVal_Validating(object sender, CancelEventArgs e)
        {
            if (tboxFEffCVal.Text == "")
                tboxFEffCVal.Text = "1";
            int ival;
            if (!int.TryParse(tboxFEffCVal.Text, out ival))
            {
                e.Cancel = true;
                tboxFEffCVal.SelectAll();
            }
            else
            {
                if (ival < 1)
                    tboxFEffCVal.Text = "1";
                if (ival > 6)
                    tboxFEffCVal.Text = "6";
            }
        }

        private void cboxFValueOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxFValueOp.SelectedIndex > 0) lblFValue.ForeColor = Color.Red;
            else lblFValue.ForeColor = Color.Black;
        }

        /// <summary>
        /// Empty text becomes "0" and negative values become "0"; larger values are kept as typed.
        /// </summary>
        private void tboxFValue_Validating(object sender, CancelEventArgs e)
        {
            if (tboxFValue.Text == "")
                tboxFValue.Text = "0";
            int ival;
            if (!int.TryParse(tboxFValue.Text, out ival))
            {
                e.Cancel = true;
                tboxFValue.SelectAll();
            }
            else
            {
                if (ival < 0)
                    tboxFValue.Text = "0";
            }
        }

        /// <summary>
        /// Editing a number marks the filter as changed only when an operator is selected.
        /// </summary>
        private void tboxFEffCVal_TextChanged(object sender, EventArgs e)
        {
            if (cboxFEffCOp.SelectedIndex > 0) lblFEffCount.ForeColor = Color.Red;
        }

        private void tboxFValue_TextChanged(object sender, EventArgs e)
        {
            if (cboxFValueOp.SelectedIndex > 0) lblFValue.ForeColor = Color.Red;
        }

        /// <summary>
        /// Rows are pink for poisons and green otherwise, which includes a row whose model is not a
        /// Recipe.
        /// </summary>
        private void olvRecipes_FormatRow(object sender, FormatRowEventArgs e)
        {
            Recipe r = e.Model as Recipe;
            if (r != null && r.IsPoison())
                e.Item.BackColor = Color.LightPink;
            else
                e.Item.BackColor = Color.LightGreen;
        }

        private void olvRecipes_ItemActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A null recipe resets the name and value labels to "-" and the name label to its default
        /// colour.
        /// </summary>
        private void InvalidateNameAndValue(Recipe rec)
        {
            if(rec != null)
            {
                lblPotionName.Text = rec.Name;
                if (rec.IsPoison())
                    lblPotionName.BackColor = Color.LightPink;
                else
                    lblPotionName.BackColor = Color.LightGreen;
                lblValue.Text = rec.Value.ToString();
            }
            else
            {
                lblPotionName.Text = "-";
                lblPotionName.BackColor = SystemColors.ActiveCaption;
                lblValue.Text = "-";
            }
        }

        /// <summary>
        /// A deselection leaves the detail panels showing the last recipe, because nothing is
        /// cleared when r is null.
        /// </summary>
        private void olvRecipes_SelectedIndexChanged(object sender, EventArgs e)
        {
            Recipe r = olvRecipes.SelectedItem?.RowObject as Recipe;
            if (r != null)
            {
                InvalidateNameAndValue(r);
                EffectPair.defpoison = r.IsPoison();
                olvSelEffects.Objects = r.Effects;
                olvIngredients.Objects = r.Ingredients;
            }
        }

        /// <summary>
        /// Marks the list stale when this checkbox changes.
        /// </summary>
        private void cbBornSkill_CheckedChanged(object sender, EventArgs e)
        {
            listNeedsUpdate();
        }

        //...................................................................................
        private void ShowPriorityForm()
        {
            if (priorityForm == null)
            {
                priorityForm = new PriorityForm();
                priorityForm.FormClosed += PriorityFormClosed;
            }
            priorityForm.Show();
            priorityForm.Activate();
        }
        //...................................................................................
        void PriorityFormClosed(object sender, FormClosedEventArgs args)
        {
            // Unhooks and forgets the closed window, so the next request creates a fresh one.
            priorityForm.FormClosed -= PriorityFormClosed;
            priorityForm = null;
        }

        private void btnPriority_Click(object sender, EventArgs e)
        {
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The colour follows the winning side of the pair, so a swap can change a row between pink
        /// and green.
        /// </summary>
        private void olvSelEffects_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (((EffectPair)e.Model).winner.Base.Flags.hostile)
                e.Item.BackColor = Color.LightPink;
            else
                e.Item.BackColor = Color.LightGreen;

        }

        /// <summary>
        /// The Favourite column stays white so the star is not drawn on the row's poison or potion
        /// colour.
        /// </summary>
        private void olvRecipes_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Item.BackColor = Color.White;
            }
        }
        //...................................................................................
        private void olvSelEffects_ButtonClick(object sender, CellClickEventArgs e)
        {
            splashScreen.Show();
            splashScreen.Update();

            olvRecipes.BeginUpdate();
            bool was_use_filtering = olvRecipes.UseFiltering;
            // Filtering is turned off during the swap and restored in the finally block, even if
            // the swap throws.
            olvRecipes.UseFiltering = false;
            try
            {
                EffectPair ep = (EffectPair)e.Model;
                ep.Swap();
                // this will swap code diff colors
                olvSelEffects.UpdateObject(e.Model);
                PriorityOverride po = new PriorityOverride(ep.first.Id, ep.second.Id, ep.winner.Id);
                // Indexing by the pair's key replaces any earlier override for the same pair
                // instead of adding a second one.
                MainDB.dOverride[po.HashKey] = po;
                // An open priority window would otherwise go on listing the old overrides.
                if (priorityForm != null)
                    priorityForm.InvalidateOverrideList();
            }
            finally
            {
                olvRecipes.UseFiltering = was_use_filtering;
                olvRecipes.EndUpdate();
                splashScreen.Hide();
                // The recipe's name and value can change with the winner, so the labels are
                // refreshed.
                Recipe r = (Recipe)olvRecipes.SelectedObject;
                if (r != null)
                    InvalidateNameAndValue(r);
            }
            // Rebuilds the recipe list after the swap, so its rows reflect the new winner.
            olvRecipes.BuildList();

        }
        //...................................................................................
        private void tsmiPriorities_Click(object sender, EventArgs e)
        {
            ShowPriorityForm();
        }

        //...................................................................................
        private void tsmiUseOverrides_Click(object sender, EventArgs e)
        {
            // The menu item works as a toggle; its checked state is the source that
            // setUseOverrides applies.
            tsmiUseOverrides.Checked = !tsmiUseOverrides.Checked;

            setUseOverrides(tsmiUseOverrides.Checked);
        }
        //...................................................................................
        private void tsmiImport_Click(object sender, EventArgs e)
        {
            Importer.ReadIngredient("err", true);
        }

        private void tsmiReport_Click(object sender, EventArgs e)
        {
            // Shows how many effect pairs are in the cache right now.
            MessageBox.Show(string.Format("Effect pairs calculated: {0} ", MainDB.dEffectPairs.Count));
        }

        //...................................................................................
        private void SaveScribeFolder(string scribeFolder)
        {
            // The folder is stored per mode. Save then Reload leaves the in-memory settings
            // matching what was written.
            if (game_mode == GameMode.Vanilla)
            {
                Properties.Settings.Default.scribeFolderVanilla = scribeFolder;
            }
            else if (game_mode == GameMode.Enderal)
            {
                Properties.Settings.Default.scribeFolderEnderal = scribeFolder;
            }
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Reload();
        }
        /// <summary>
        /// Finds the scribe log folder, offering to create or browse to one, and picks the newest
        /// log in it. It then loads the player's perks and the inventory ingredients into the
        /// controls and the database.
        /// </summary>
        private void btLoadScribed_Click(object sender, EventArgs e)
        {
            string scribeFolder = null;
            if (game_mode == GameMode.Vanilla)
            {
                scribeFolder = Properties.Settings.Default.scribeFolderVanilla;
            }
            else if (game_mode == GameMode.Enderal)
            {
                scribeFolder = Properties.Settings.Default.scribeFolderEnderal;
            }

            if (scribeFolder == null || !System.IO.Directory.Exists(scribeFolder))
            {
                // "-unset-" stands in for an empty or missing setting, so the message below still
                // names something readable.
                string oldScribeFolder = scribeFolder == null || scribeFolder == "" ? "-unset-" : scribeFolder;
                if (game_mode == GameMode.Vanilla)
                {
                    scribeFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                        "My Games\\Skyrim Special Edition\\Logs\\Script\\User");
                }
                else if (game_mode == GameMode.Enderal)
                {
                    scribeFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                        "My Games\\Skyrim\\Logs\\Script\\User");
                }
                // A default folder that exists is saved at once and used without asking.
                if (System.IO.Directory.Exists(scribeFolder))
                {
                    SaveScribeFolder(scribeFolder);
                }
                else if (oldScribeFolder != scribeFolder)
                {
                    DialogResult res1 = MessageBox.Show(String.Format("Script Log Folder \"{0}\" does not exist, defaulting to \"{1}\". This is usual log location, but folder does not exist also. Do you want to create default folder?",
                        oldScribeFolder, scribeFolder), "Create Default Log Location?", MessageBoxButtons.YesNo);
                    if (res1 == DialogResult.Yes)
                    {
                        System.IO.Directory.CreateDirectory(scribeFolder);
                        SaveScribeFolder(scribeFolder);
                        MessageBox.Show(String.Format("Folder \"{0}\" created, run Ingredient Scribe script in game and press Load Scribed here. Please read documentation for if you need further info.", scribeFolder)
                            , "Info");
                        // A newly created folder holds no log yet, so loading stops here.
                        return;
                    }
                }
                else // default create
                {
                    DialogResult res1 = MessageBox.Show(String.Format("Default script Log Folder \"{0}\" does not exist. This is usual log location. Do you want to create default folder?",
                        scribeFolder), "Create Default Log Location?", MessageBoxButtons.YesNo);
                    if (res1 == DialogResult.Yes)
                    {
                        System.IO.Directory.CreateDirectory(scribeFolder);
                        MessageBox.Show(String.Format("Folder \"{0}\" created, run Ingredient Scribe script in game and press Load Scribed here. Please read documentation for if you need further info.", scribeFolder)
                            , "Info");
                        return;
                    }
                    // otherwise ask to setup location:
                }
                // Reached when the user declined to create the folder; the default path is still
                // saved, and since it does not exist the browse dialog opens next.
                SaveScribeFolder(scribeFolder);
            }

            // Holding Shift while clicking always opens the browser, even when the saved folder
            // exists.
            if ((ModifierKeys & Keys.Shift) != 0 || !System.IO.Directory.Exists(scribeFolder))
            {
                if (BrowseForScribedFolder(scribeFolder))
                {
                    scribeFolder = fBrowseScribed.SelectedPath;
                }
            }
            if (System.IO.Directory.Exists(scribeFolder))
            {
                FileInfo fscribe;
                // Repeats until a log file is found or the user cancels; a cancel returns without
                // loading anything.
                for (;;)
                {
                    DirectoryInfo upath = new DirectoryInfo(scribeFolder);
                    // Of all files matching AlchemyLog.*.log, the one written most recently is
                    // used.
                    fscribe = upath.GetFiles("AlchemyLog.*.log").OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
                    if (fscribe != null && File.Exists(fscribe.FullName))
                    {
                        break;
                    }
                    else
                    {
                        DialogResult res1 = MessageBox.Show(String.Format("No scribed data found in \"{0}\", Change Location?.", scribeFolder), "No Log", MessageBoxButtons.YesNo);
                        if (res1 == DialogResult.Yes)
                        {
                            if (BrowseForScribedFolder(scribeFolder))
                            {
                                scribeFolder = fBrowseScribed.SelectedPath;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }


                if (game_mode == GameMode.Vanilla)
                {
                    StreamReader fstream = new StreamReader(fscribe.FullName);
                    string logLine;
                    while ((logLine = fstream.ReadLine()) != null)
                    {
                        // Each line loses its leading "[...] " prefix and is lowercased and
                        // trimmed, so "[x] Character" becomes "character".
                        logLine = StripDate(logLine).ToLower().Trim();
                        if (logLine == "character")
                            break;
                    }

                    // The Find button is disabled while the log is read, so the check at the end
                    // of this method skips the search if loading throws.
                    btFill.Enabled = false;
                    try
                    {
                        // The reset of every ingredient and the per-ingredient updates are
                        // committed together. A parse failure in the middle rolls them back.
                        MainDB.db.BeginTransaction();
                        while ((logLine = fstream.ReadLine()) != null)
                        {
                            logLine = StripDate(logLine).ToLower().Trim();

                            if (logLine == "end character")
                                break;
                            // Lines take the form key=value. A line without '=' gives a single
                            // field, which matches no case and is skipped.
                            string[] fs = logLine.Split('=');
                            switch (fs[0])
                            {
                                case "alchemy skill":
                                    {
                                        // The skill is rounded to an integer; for example "45.6"
                                        // gives 46.
                                        int alchemySkill = (int)Math.Round(decimal.Parse(fs[1], cultureUs));
                                        tboxPAlchLevel.Text = alchemySkill.ToString();
                                        MainDB.va_player.AlchemyLevel = alchemySkill;
                                    }
                                    break;
                                case "alchemistperk":
                                    {
                                        // The logged value is used directly as the combo index,
                                        // which matches because item i holds the text "i".
                                        cboxPLoreLevel.SelectedIndex = int.Parse(fs[1], cultureUs);
                                        MainDB.va_player.AlchemistPerkLevel = cboxPLoreLevel.SelectedIndex;
                                    }
                                    break;
                                case "physicianperk":
                                    // The line was lowercased, so only "true" (in any original
                                    // case) turns a perk on.
                                    cbPPhysician.Checked = (fs[1] == "true");
                                    MainDB.va_player.Physician = cbPPhysician.Checked;
                                    break;
                                case "benefactorperk":
                                    cbPImpElixirs.Checked = (fs[1] == "true");
                                    MainDB.va_player.Benefactor = cbPImpElixirs.Checked;
                                    break;
                                case "poisonerperk":
                                    cbPImpPoisons.Checked = (fs[1] == "true");
                                    MainDB.va_player.Poisoner = cbPImpPoisons.Checked;
                                    break;
                                case "purityperk":
                                    cbPPurification.Checked = (fs[1] == "true");
                                    MainDB.va_player.Purity = cbPPurification.Checked;
                                    break;
                            }
                        }
                        // Skips any lines between the character block and the inventory block.
                        while ((logLine = fstream.ReadLine()) != null)
                        {
                            logLine = StripDate(logLine).ToLower().Trim();
                            if (logLine == "inventory ingredients")
                                break;
                        }

                        // Every ingredient is cleared first, so any ingredient missing from the
                        // logged inventory ends up unchecked with a count of 0.
                        MainDB.db.Execute("UPDATE Ingredient SET Checked = 0, Count = 0");
                        while ((logLine = fstream.ReadLine()) != null)
                        {
                            logLine = StripDate(logLine).ToLower().Trim();
                            if (logLine == "end inventory ingredients")
                                break;
                            // Lines read "formid, count"; a count of "-none-" leaves that
                            // ingredient at its reset state.
                            string[] fst1 = logLine.Split(',');
                            fst1[1] = fst1[1].Trim();
                            int ingrID = Int32.Parse(fst1[0].Trim());
                            if (fst1[1] != "-none-")
                            {
                                MainDB.db.Execute("UPDATE Ingredient SET Checked = 1, Count = ? WHERE FormID = ?", fst1[1], ingrID);
                            }
                        }
                        MainDB.db.Commit();
                        // Rebuilds ingrList from the updated table and marks it changed, so the
                        // search that follows rebuilds every combination.
                        updatedIngrList();
                    }
                    catch
                    {
                        MainDB.db.Rollback();
                        throw;
                    }
                    finally
                    {
                        btFill.Enabled = true;
                        fstream.Close();
                    }
                }
                else if (game_mode == GameMode.Enderal)
                {
                    StreamReader fstream = new StreamReader(fscribe.FullName);
                    string logLine;
                    while ((logLine = fstream.ReadLine()) != null)
                    {
                        logLine = StripDate(logLine).ToLower().Trim();
                        if (logLine == "character")
                            break;
                    }

                    btFill.Enabled = false;
                    try
                    {
                        MainDB.db.BeginTransaction();
                        // Neither ointment lore flag set means level 0. If both flags are true,
                        // the one read last decides the level.
                        int opcase = 0;
                        while ((logLine = fstream.ReadLine()) != null)
                        {
                            logLine = StripDate(logLine).ToLower().Trim();

                            if (logLine == "end character")
                                break;
                            string[] fs = logLine.Split('=');
                            switch (fs[0])
                            {
                                case "alchemy skill":
                                {
                                    int alchemySkill = (int)Math.Round(decimal.Parse(fs[1], cultureUs));
                                    tboxEPAlchLevel.Text = alchemySkill.ToString();
                                    MainDB.en_player.AlchemyLevel = alchemySkill;
                                }
                                break;
                                case "ointment lore 1":
                                    if (fs[1] == "true")
                                    {
                                        opcase = 1;
                                    }
                                    break;
                                case "ointment lore 2":
                                    if (fs[1] == "true")
                                    {
                                        opcase = 2;
                                    }
                                    break;
                                case "poison cook":
                                    cbEPPoisonCook.Checked = (fs[1] == "true");
                                    MainDB.en_player.PoisonCook = cbEPPoisonCook.Checked;
                                    break;
                                case "master brewer":
                                    cbEPMasterBrewer.Checked = (fs[1] == "true");
                                    MainDB.en_player.MasterBrewer = cbEPMasterBrewer.Checked;
                                    break;
                                case "purity":
                                    cbEPPurity.Checked = (fs[1] == "true");
                                    MainDB.en_player.Purity = cbEPPurity.Checked;
                                    break;
                            }
                        }
                        // Applied once after the character block, because the level depends on
                        // both flags together.
                        cboxEPOintmentLore.SelectedIndex = opcase;
                        MainDB.en_player.OintmentLore = opcase;
                        while ((logLine = fstream.ReadLine()) != null)
                        {
                            logLine = StripDate(logLine).ToLower().Trim();
                            if (logLine == "inventory ingredients")
                                break;
                        }

                        MainDB.db.Execute("UPDATE Ingredient SET Checked = 0, Count = 0");
                        while ((logLine = fstream.ReadLine()) != null)
                        {
                            logLine = StripDate(logLine).ToLower().Trim();
                            if (logLine == "end inventory ingredients")
                                break;
                            // Enderal inventory lines have a label before ':'; the "formid, count"
                            // pair comes after it.
                            string[] fst1 = logLine.Split(':')[1].Split(',');
                            int ingrID = Int32.Parse(fst1[0].Trim());
                            fst1[1] = fst1[1].Trim();
                            if (fst1[1] != "-none-") 
                            {
                                MainDB.db.Execute("UPDATE Ingredient SET Checked = 1, Count = ? WHERE FormID = ?", fst1[1], ingrID);
                            }
                        }
                        MainDB.db.Commit();
                        updatedIngrList();
                    }
                    catch
                    {
                        MainDB.db.Rollback();
                        throw;
                    }
                    finally
                    {
                        btFill.Enabled = true;
                        fstream.Close();
                    }
                }
            }

            // Starts a recipe search as long as btFill is enabled, which also happens when no log
            // folder existed.
            if (btFill.Enabled)
                btFill.PerformClick();
        }

        /// <summary>
        /// Returns the text after the first "] ", or the whole entry when there is none.
        /// </summary>
        string StripDate(string entry)
        {
            int dateend = entry.IndexOf("] ");
            return (dateend < 0) ? entry : entry.Substring(dateend + 2);
        }
        private void ttHelp_Popup(object sender, PopupEventArgs e)
        {
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new About dialog is created and shown modally each time.
            AboutForm = new About();
            AboutForm.ShowDialog();

        }
        //...................................................................................
        private void setLoadScribedLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (game_mode == GameMode.Vanilla)
            {
                BrowseForScribedFolder(Properties.Settings.Default.scribeFolderVanilla);
            }
            else if (game_mode == GameMode.Enderal)
            {
                BrowseForScribedFolder(Properties.Settings.Default.scribeFolderEnderal);
            }
        }
        //...................................................................................
        private string GetExistingDir(string dirpath)
        {
            if (String.IsNullOrEmpty(dirpath))
            {
                return "";
            }
            else
            {
                if (Directory.Exists(dirpath))
                {
                    return dirpath;
                }
                return GetExistingDir(Path.GetDirectoryName(dirpath));
            }
        }
        /// <summary>
        /// Shows the usual log location in the prompt, starts at the closest existing folder, and
        /// saves the choice only when the user presses OK.
        /// </summary>
        private bool BrowseForScribedFolder(string scribeFolder)
        {
            string def_folder = "";

            if (game_mode == GameMode.Vanilla)
            {
                def_folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    "My Games\\Skyrim Special Edition\\Logs\\Script\\User");
                fBrowseScribed.Description = String.Format("Choose Ingredient Scribe script log Location, Usually in \"{0}\"", def_folder);
            }
            else if (game_mode == GameMode.Enderal)
            {
                def_folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    "My Games\\Skyrim\\Logs\\Script\\User");
                fBrowseScribed.Description = String.Format("Choose Ingredient Scribe script log Location, Usually in \"{0}\"", def_folder);
            }
            // With no folder given, browsing starts from the usual default location instead.
            if (String.IsNullOrWhiteSpace(scribeFolder))
            {
                scribeFolder = def_folder;
            }

            fBrowseScribed.SelectedPath = GetExistingDir(scribeFolder);
            if (fBrowseScribed.ShowDialog() == DialogResult.OK)
            {
                SaveScribeFolder(fBrowseScribed.SelectedPath);
                return true;
            }
            return false;
        }
        //...................................................................................
        private bool askUpdateIni(string key)
        {
            if (game_mode == GameMode.Vanilla)
            {
                return (MessageBox.Show(String.Format("Skyrim.ini file [Papyrus] section Key \"{0}\" is invalid, script might not create log. Do you want to fix this?", key),
                 "Update Skyrim.ini?", MessageBoxButtons.YesNo) == DialogResult.Yes);
            }
            else if (game_mode == GameMode.Enderal)
            {
                return (MessageBox.Show(String.Format("Enderal.ini file [Papyrus] section Key \"{0}\" is invalid, script might not create log. Do you want to fix this?", key),
                 "Update Enderal.ini?", MessageBoxButtons.YesNo) == DialogResult.Yes);
            }
            return false;
        }
        //...................................................................................
        private bool keyValidate(IniSection asection, ref bool update_confirmed, string key, string value)
        {
            // true if all is well and it may continue checking other stuff...
            bool ok_continue = true;
            if (asection.Keys.Contains(key))
            {
                if (asection.Keys[key].Value != value)
                {
                    // The "||" calls askUpdateIni only while no "yes" has been given yet; the
                    // result is stored back into the ref flag.
                    if (update_confirmed = (update_confirmed || askUpdateIni(key)))
                    {
                        asection.Keys[key].Value = value;
                    }
                    else
                    {
                        // A refusal makes checkIniFile stop at once, so nothing is written,
                        // including keys already changed in memory.
                        ok_continue = false;
                    }
                }
            }
            else
            {
                if (update_confirmed = (update_confirmed || askUpdateIni(key)))
                {
                    asection.Keys.Add(key, value);
                }
                else
                {
                    ok_continue = false;
                }
            }
            return ok_continue;
        }
        //...................................................................................
        private void checkIniFile()
        {
            string fname = "";
            if (game_mode == GameMode.Vanilla)
            {
                fname = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    "My Games\\Skyrim Special Edition\\Skyrim.ini");
            }
            else if (game_mode == GameMode.Enderal)
            {
                fname = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    "My Games\\Enderal\\Enderal.ini");
            }

            // If the ini file does not exist, nothing is checked or created.
            if (File.Exists(fname))
            {
                IniFile fini = new IniFile(new IniOptions());
                bool update_confirmed = false;
                fini.Load(fname);

                if (fini.Sections.Contains("Papyrus"))
                {
                    IniSection apapy = fini.Sections["Papyrus"];

                    if (!keyValidate(apapy, ref update_confirmed, "bEnableLogging", "1"))
                        return;
                    if (!keyValidate(apapy, ref update_confirmed, "bEnableTrace", "1"))
                        return;
                    if (!keyValidate(apapy, ref update_confirmed, "bLoadDebugInformation", "1"))
                        return;
                }
                else
                {
                    string fiName = Path.GetFileName(fname);
                    if (MessageBox.Show(String.Format("{0} [Papyrus] section is missing, script might not create a log. Do you want to fix this?", fiName),
                        String.Format("Update {0}?", fiName), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // A new section gets all three keys at once; the single "yes" here counts
                        // as the confirmation.
                        IniSection apapy = fini.Sections.Add("Papyrus");
                        apapy.TrailingComment.EmptyLinesBefore = 1;
                        apapy.Keys.Add("bEnableLogging", "1");
                        apapy.Keys.Add("bEnableTrace", "1");
                        apapy.Keys.Add("bLoadDebugInformation", "1");
                        update_confirmed = true;
                    }
                }
                if (update_confirmed)
                {
                    // now try to save it:
                    File.Copy(fname, fname + ".bak", true);
                    fini.Save(fname);
                }
            }
        }
        //...................................................................................
        private void createDesktopShortcutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a .lnk on the desktop through the Windows Script Host, after asking before
            // replacing an existing shortcut.
            string fpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "ReAlchemy.lnk");
            if (File.Exists(fpath))
            {
                if (MessageBox.Show("Shorcut exists, do you want to replace it?", "Shortcut Exists, Replace?",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    File.Delete(fpath);
                }
                else
                {
                    return;
                }
            }
            IWshRuntimeLibrary.IWshShell wsh = new IWshRuntimeLibrary.WshShell();

            IWshRuntimeLibrary.IWshShortcut sclnk = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(fpath);
            sclnk.Description = "ReAlchemy - Skyrim SE Alchemy Calculator";
            // Targets the running executable and its folder, so the shortcut starts the copy that
            // created it.
            sclnk.WorkingDirectory = Application.StartupPath;
            sclnk.TargetPath = Application.ExecutablePath;
            sclnk.Save();
            MessageBox.Show("Shortcut placed on your Desktop.");
        }

        /// <summary>
        /// Switching mode runs the full setup again: database, controls, filters and an empty
        /// recipe list.
        /// </summary>
        private void vanillaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupGameMode(GameMode.Vanilla);
        }

        private void enderalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupGameMode(GameMode.Enderal);
        }

        /// <summary>
        /// Records the recipe and column under the cursor for the menu handlers; a right click on
        /// empty space shows no menu.
        /// </summary>
        private void olvRecipes_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if( e.Model != null)
            {
                RightClickedRecipe = e.Model as Recipe;
                RightClickedColumn = e.Column;
                e.MenuStrip = cmsRecipeDrop;
            }
            else
            {
                e.MenuStrip = null;
            }
        }

        /// <summary>
        /// Uses up ingredients for the given number of potions. A null recipe or a count below 1
        /// does nothing.
        /// </summary>
        private void DoMakePotions(Recipe recipe, int count)
        {
            if (recipe == null || count < 1)
                return;

            recipe.MakePotions(count);
            foreach(Ingredient ingr in recipe.Ingredients)
            {
                // An ingredient that runs out is unchecked, so it drops out of the next search;
                // every ingredient of the recipe is saved either way.
                if (ingr.Count == 0)
                {
                    ingr.Checked = 0;
                }
                MainDB.db.Update(ingr);
            }

            olvRecipes.BeginUpdate();
            ((RecipeListDataSource)olvRecipes.VirtualListDataSource).RemoveZeroCountPotions();
            lblStatus.Text = String.Format("Displaying {0} Items", olvRecipes.VirtualListDataSource.GetObjectCount());
            olvRecipes.BuildList();
            olvRecipes.EndUpdate();
            // The recipe is reselected only while more potions of it can still be made.
            if (recipe.PotionCount > 0)
            {
                olvRecipes.EnsureModelVisible(recipe);
                olvRecipes.SelectedObject = recipe;
            }
        }

        private void tsmiMakeOne_Click(object sender, EventArgs e)
        {
            if (RightClickedRecipe != null)
            {
                DoMakePotions(RightClickedRecipe, 1);
            }

        }

        private void tsmiMakeAll_Click(object sender, EventArgs e)
        {
            if (RightClickedRecipe != null)
            {
                // Makes as many potions as the recipe's current PotionCount allows.
                DoMakePotions(RightClickedRecipe, RightClickedRecipe.PotionCount);
            }
        }

        private void olvRecipes_ButtonClick(object sender, CellClickEventArgs e)
        {
            // Button cells are told apart by the column's AspectName: "MakeOneBtnStr" makes one
            // potion, and "MakeBtnStr" asks for an amount.
            RightClickedRecipe = e.Model as Recipe;
            if (e.Column.AspectName == "MakeOneBtnStr")
            {
                DoMakePotions(RightClickedRecipe, 1);
            }
            else if (e.Column.AspectName == "MakeBtnStr")
            {
                // The count dialog allows values from 1 to the number of potions that can be made
                // right now.
                potionCountForm.SetupValues(RightClickedRecipe.Name, 1, RightClickedRecipe.PotionCount);
                if (potionCountForm.ShowDialog() == DialogResult.OK)
                {
                    DoMakePotions(RightClickedRecipe, potionCountForm.CurrentValue);
                }
            }
        }

        private void tsmiMakeAmount_Click(object sender, EventArgs e)
        {
            // The menu can open before any recipe was right-clicked, in which case there is
            // nothing to make.
            if (RightClickedRecipe == null)
                return;
            potionCountForm.SetupValues(RightClickedRecipe.Name, 1, RightClickedRecipe.PotionCount);
            if (potionCountForm.ShowDialog() == DialogResult.OK)
            {
                DoMakePotions(RightClickedRecipe, potionCountForm.CurrentValue);
            }
        }

        private void tsmiCopyToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                // From the Effects column the copy includes the effect text; from any other column
                // it holds only the name and ingredients.
                if (RightClickedColumn.AspectName == "EffectStr")
                {
                    Clipboard.SetText(String.Format("{0}: {1} = {2}", RightClickedRecipe.Name, RightClickedRecipe.IngredientStr, RightClickedRecipe.EffectStr));
                }
                else
                {
                    Clipboard.SetText(String.Format("{0}: {1}", RightClickedRecipe.Name, RightClickedRecipe.IngredientStr));
                }
            }
            catch { }

        }

        private void olvRecipes_CellClick(object sender, CellClickEventArgs e)
        {
            // A click in the first (Favourite) column toggles the mark and redraws only that row.
            if(e.ColumnIndex == 0 && e.Model != null)
            {
                Recipe rec = e.Model as Recipe;
                rec.Favourite = !rec.Favourite;
                olvRecipes.RefreshObject(e.Model);
            }
        }

        private void modeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tsmiClearFavorites_Click(object sender, EventArgs e)
        {
            // Clears the stored favourite set after the user confirms, then redraws, so every star
            // disappears.
            if (MessageBox.Show("Do you really want to clear all current Favourite recipe markings from the database?",
                "Clear Favourites?", MessageBoxButtons.YesNo) ==  DialogResult.Yes)
            {
                Recipe.Favourites.Clear();
                olvRecipes.Refresh();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbFilterFavourites_CheckedChanged(object sender, EventArgs e)
        {
            // Red marks a favourites setting that differs from what was last applied.
            if (cbFilterFavourites.Checked != lastfavfilter)
                cbFilterFavourites.ForeColor = Color.Red;
            else
                cbFilterFavourites.ForeColor = Color.Black;
        }

        private void tsmiUnsort_Click(object sender, EventArgs e)
        {
            // Puts the list back in data-source order without any sort column.
            olvRecipes.Unsort();
        }

        private void olvRecipes_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            // Clicking a new numeric column sorts it descending first. For example, clicking Value
            // while the list is sorted by Name puts the highest values on top; a second click on
            // Value then reverses the order as usual.
            if (e.ColumnToSort != olvRecipes.PrimarySortColumn && hsSortDescendingFirst.Contains(e.ColumnToSort))
            {
                e.SortOrder = SortOrder.Descending;
            }

        }

        private void fBrowseScribed_HelpRequest(object sender, EventArgs e)
        {

        }
    }
}
