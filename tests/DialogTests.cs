/*
 * Drives the program's windows directly in a sandbox that has the vanilla database open. The tests
 * cover editing ingredients in a grid, where a choice is stored on OK and dropped on Cancel, and
 * the rule that a typed count must be a whole number that is not negative. They cover the bounds
 * of the potion amount, and saving an effect's ingredient order from the priorities window. They
 * also cover listing, removing and cleaning up overrides there, and a saved order still applying
 * after the stock changes. Modal dialogs are answered ahead of time through Ui.OnDialogs, whose
 * handlers run in turn as each dialog appears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace ReAlchemy.Tests
{
    /// <summary>The ingredient, potion count and priorities windows.</summary>
    public class DialogTests : Sandbox
    {
        public DialogTests()
        {
            // xUnit builds a new instance for each test, so every test starts with the database
            // freshly opened.
            Open(GameMode.Vanilla);
        }

        private static DataGridViewRow Row(DataGridView grid, string name)
        {
            // Single throws when no row has that name or when more than one does.
            return grid.Rows.Cast<DataGridViewRow>().Single(row => row.Cells["colName"].Value.Equals(name));
        }

        [Fact]
        public void IngredientsAreWrittenOnOkAndNotOnCancel()
        {
            MainDB.db.Execute("UPDATE Ingredient SET Hidden = 1 WHERE Name = 'Garlic'");
            IngredientIn dialog = new IngredientIn();
            dialog.ResetList();
            DataGridView grid = Ui.Find<DataGridView>(dialog).Single();
            // The expected count of 24 holds with Garlic marked hidden.
            Assert.Equal(24, grid.Rows.Count);
            // The handler runs once the modal dialog is up, edits the grid and then closes the
            // dialog with OK.
            Ui.OnDialogs(form =>
            {
                Row(grid, "Wheat").Cells["colUse"].Value = true;
                Row(grid, "Lavender").Cells["colCount"].Value = 3;
                Ui.Press(DialogResult.OK)(form);
            });

            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            // Ticking Use on Wheat stores a count of 1 with it, while Lavender keeps its count of
            // 3 without being ticked.
            Assert.Equal((1, 1), (Stored("Wheat").Checked, Stored("Wheat").Count));
            Assert.Equal((0, 3), (Stored("Lavender").Checked, Stored("Lavender").Count));

            dialog.ResetList();
            // ResetList reloads the rows from the stored values, so the tick saved on OK shows
            // again.
            Assert.Equal(true, Row(grid, "Wheat").Cells["colUse"].Value);
            Ui.OnDialogs(form =>
            {
                Row(grid, "Wheat").Cells["colUse"].Value = false;
                Ui.Press(DialogResult.Cancel)(form);
            });
            Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            // Unticking followed by Cancel leaves the stored tick unchanged.
            Assert.Equal(1, Stored("Wheat").Checked);
        }

        [Fact]
        public void ACountThatIsNoWholeNumberIsRefused()
        {
            IngredientIn dialog = new IngredientIn();
            dialog.ResetList();
            dialog.Show();
            DataGridView grid = Ui.Find<DataGridView>(dialog).Single();
            grid.CurrentCell = Row(grid, "Wheat").Cells["colCount"];

            foreach (string text in new[] { "abc", "1.5", "-2" })
            {
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                // EndEdit returns false when the cell's validation refuses the text, and
                // CancelEdit then drops the text before the next try.
                Assert.False(grid.EndEdit());
                grid.CancelEdit();
            }
            grid.BeginEdit(true);
            grid.EditingControl.Text = "4";
            Assert.True(grid.EndEdit());
            // Once a valid count is accepted, the row carries no leftover error text.
            Assert.Equal("", Row(grid, "Wheat").ErrorText);
        }

        [Fact]
        public void TheAmountStaysWithinThePotionCount()
        {
            PotionCountSel dialog = new PotionCountSel();
            NumericUpDown amount = Ui.Find<NumericUpDown>(dialog).Single();

            dialog.SetupValues("Potion of Fortify Health", 1, 4);

            Assert.Equal(1, dialog.CurrentValue);
            Assert.Contains(Ui.Find<Label>(dialog), label => label.Text == "Potion of Fortify Health");
            // NumericUpDown throws when a value falls outside its Minimum and Maximum, so these
            // two lines show that SetupValues set the range from 1 to 4.
            Assert.Throws<ArgumentOutOfRangeException>(() => amount.Value = 5);
            Assert.Throws<ArgumentOutOfRangeException>(() => amount.Value = 0);
            amount.Value = 3;
            Assert.Equal(3, dialog.CurrentValue);
        }

        [Fact]
        public void ThePrioritiesWindowSavesTheOrderShownAndHandlesOverrides()
        {
            MainDB.closeDB();
            MainForm main = StartMainForm();
            PriorityForm window = new PriorityForm();
            window.Show();
            // Lets the window's pending messages, such as its load, run before its controls are
            // used.
            Application.DoEvents();
            Ui.Get<ComboBox>(window, "cbEffect").SelectedItem = "Restore Health";
            ObjectListView order = Ui.Get<ObjectListView>(window, "olvEffectIngr");
            Assert.Equal(5, order.Items.Count);

            order.Sort(order.GetColumn("Cost"), SortOrder.Ascending);
            Ui.Get<Button>(window, "btnSavePriorities").PerformClick();

            var saved = MainDB.tblIngrEffect.Where(ie => ie.EffNameID == 1).ToList().OrderBy(ie => ie.Priority).ToList();
            // Saving numbers the priorities from 1 to 5 in the order shown, so sorting by cost
            // first leaves the cheapest ingredient with priority 1.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, saved.Select(ie => ie.Priority));
            Assert.Equal("Eye of Sabre Cat", MainDB.dIngredients[saved[0].IngrID].Name);
            Assert.Equal(saved.Select(ie => MainDB.dIngrEffects[ie.Id].PowBase.cost).OrderBy(cost => cost), saved.Select(ie => MainDB.dIngrEffects[ie.Id].PowBase.cost));
            Assert.True(Ui.Get<Button>(main, "btFill").Font.Bold);

            IngrEffect flower = Ingr("Blue Mountain Flower").Effects.First(e => e.Base.ReqName == "Restore Health");
            IngrEffect sabre = Ingr("Eye of Sabre Cat").Effects.First(e => e.Base.ReqName == "Restore Health");
            PriorityOverride invalid = new PriorityOverride(flower.Id, sabre.Id, sabre.Id);
            MainDB.dOverride[invalid.HashKey] = invalid;
            Ui.Get<TabControl>(window, "tabControl1").SelectedTab = Ui.Get<TabPage>(window, "tabOverrides");
            window.InvalidateOverrideList();
            ObjectListView overrides = Ui.Get<ObjectListView>(window, "olvOverrides");
            Assert.Equal("\"Eye of Sabre Cat\" over \"Blue Mountain Flower\"", overrides.Items[0].Text);
            // The test expects this override to be drawn in crimson.
            Assert.Equal(System.Drawing.Color.Crimson, overrides.Items[0].ForeColor);

            overrides.SelectedObject = overrides.Objects.Cast<object>().Single();
            Ui.Get<Button>(window, "btnRemoveOverride").PerformClick();
            Assert.Empty(MainDB.dOverride);
            Assert.Empty(overrides.Items);

            IngrEffect deathbell = Ingr("Deathbell").Effects.First(e => e.Base.ReqName == "Damage Health");
            PriorityOverride other = new PriorityOverride(Ingr("Nightshade").Effects.First(e => e.Base.ReqName == "Damage Health").Id, deathbell.Id, deathbell.Id);
            MainDB.dOverride[invalid.HashKey] = invalid;
            MainDB.dOverride[other.HashKey] = other;
            // The answers are used in the order the dialogs appear across both clean-up clicks.
            // The first click leaves only the other override, and the second click removes it and
            // reports the count.
            var texts = Ui.OnDialogs(Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.No), Ui.Press(DialogResult.OK));
            Ui.Get<Button>(window, "btnCleanAllInvalid").PerformClick();
            Assert.Equal(new[] { other.HashKey }, MainDB.dOverride.Keys);
            Ui.Get<Button>(window, "btnCleanAllInvalid").PerformClick();
            Assert.Equal("1 Items recycled", texts.Last());
            Assert.Empty(MainDB.dOverride);

            // A new order holds when the ingredients change before the next Find too.
            Stock(("Blue Mountain Flower", 1), ("Wheat", 1));
            main.updatedIngrList();
            Ui.Get<Button>(main, "btFill").PerformClick();
            Ui.Get<TabControl>(window, "tabControl1").SelectedTab = Ui.Get<TabPage>(window, "tabOrdering");
            Ui.Get<ComboBox>(window, "cbEffect").SelectedItem = "Fortify Health";
            order.Sort(order.GetColumn("Cost"), SortOrder.Ascending);
            Ui.Get<Button>(window, "btnSavePriorities").PerformClick();
            Stock(("Blue Mountain Flower", 1), ("Wheat", 1), ("Nightshade", 1));
            main.updatedIngrList();
            Ui.Get<Button>(main, "btFill").PerformClick();
            // The recipes shown after the second Find are read from the list's data source, and
            // the expected value of 66 checks that the saved order still holds with Nightshade
            // added to the stock.
            var shown = ((RecipeListDataSource)Ui.Get<VirtualObjectListView>(main, "olvRecipes").VirtualListDataSource).Data;
            Assert.Equal(66, shown.Single(r => r.IngredientStr == "Blue Mountain Flower + Wheat").Value);
        }
    }
}
