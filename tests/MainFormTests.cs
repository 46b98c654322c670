/*
 * Drives MainForm end to end through its named controls, menu items and handlers, reached by name
 * through Ui. It checks what lands on screen, in MainDB, in the saved settings and in files. Most
 * facts begin with FindRecipes, which starts the form, stocks the named ingredients, has the form
 * reread its ingredient list and presses btFill, so the recipe list is filled first. Shown reads
 * the recipes back from the list's RecipeListDataSource in display order. Dialogs are answered by
 * handlers registered with Ui.OnDialogs before the click that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace ReAlchemy.Tests
{
    /// <summary>The main window's jobs, run through its handlers as its designer wires them.</summary>
    public class MainFormTests : Sandbox
    {
        /// <summary>
        /// The home folder, read from HOME, where the log, ini and shortcut facts place their
        /// files.
        /// </summary>
        private static readonly string Home = Environment.GetEnvironmentVariable("HOME");

        private static T Get<T>(MainForm form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        private static VirtualObjectListView Recipes(MainForm form)
        {
            return Get<VirtualObjectListView>(form, "olvRecipes");
        }

        private static Recipe[] Shown(MainForm form)
        {
            // The cast expects the list's virtual source to be a RecipeListDataSource. ToArray
            // copies Data, so later actions cannot change what a fact has already read.
            RecipeListDataSource source = (RecipeListDataSource)Recipes(form).VirtualListDataSource;
            return source.Data.ToArray();
        }

        /// <summary>Ticks the ingredients and presses Find Recipes / Update.</summary>
        private static MainForm FindRecipes(params (string name, int count)[] stock)
        {
            MainForm form = StartMainForm();
            Stock(stock);
            // updatedIngrList makes the form pick up the stock just set before btFill searches
            // with it.
            form.updatedIngrList();
            Get<Button>(form, "btFill").PerformClick();
            return form;
        }

        private static Recipe Find(MainForm form, string ingredients)
        {
            // Single fails the fact unless exactly one shown recipe has that ingredient string.
            return Shown(form).Single(recipe => recipe.IngredientStr == ingredients);
        }

        [Fact]
        public void StartsInTheStoredModeAndSwitchesModes()
        {
            // The stored mode is set before the form starts, so startup alone must choose Enderal,
            // show only its tab page and create that mode's user database.
            Properties.Settings.Default.GameMode = "Enderal";
            MainForm form = StartMainForm();
            TabControl tabs = Get<TabControl>(form, "tabCStats");
            Assert.EndsWith("Enderal Mode", form.Text);
            Assert.Same(Get<TabPage>(form, "tpEnderal"), tabs.TabPages.Cast<TabPage>().Single());
            Assert.True(File.Exists(UserDb(GameMode.Enderal)));

            Get<ToolStripMenuItem>(form, "vanillaToolStripMenuItem").PerformClick();

            Assert.EndsWith("Vanilla Mode", form.Text);
            Assert.Same(Get<TabPage>(form, "tpVanilla"), tabs.TabPages.Cast<TabPage>().Single());
            // The switch reloads MainDB.dIngredients with the Vanilla set, which has 25
            // ingredients in the bundled data.
            Assert.Equal(25, MainDB.dIngredients.Count);
        }

        [Fact]
        public void ASwitchedModeWorksOutItsOwnEffects()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1), ("Imp Stool", 1), ("Nightshade", 1), ("Deathbell", 1), ("Garlic", 1));
            Get<ToolStripMenuItem>(form, "enderalToolStripMenuItem").PerformClick();
            // The SQL ticks and stocks every Enderal ingredient in the database, and
            // updatedIngrList brings that into the form.
            MainDB.db.Execute("UPDATE Ingredient SET Checked = 1, Count = 1");
            form.updatedIngrList();

            Get<Button>(form, "btFill").PerformClick();

            Assert.NotEmpty(Shown(form));
            // Each pair's EffBase must be the very object that dEffectNames holds for its Id, so
            // the recipes use Enderal's effects and not ones left over from Vanilla.
            Assert.All(Shown(form).SelectMany(recipe => recipe.Effects), pair => Assert.Same(MainDB.dEffectNames[pair.EffBase.Id], pair.EffBase));
            // Changing a perk after a search makes btFill bold, which marks the list as out of
            // date.
            Get<ComboBox>(form, "cboxEPOintmentLore").SelectedIndex = 2;
            Assert.True(Get<Button>(form, "btFill").Font.Bold);
        }

        [Fact]
        public void ExitKeepsModeWindowAndPlayerForTheNextStart()
        {
            MainForm form = StartMainForm();
            Get<ToolStripMenuItem>(form, "enderalToolStripMenuItem").PerformClick();
            Get<TextBox>(form, "tboxEPAlchLevel").Text = "37";
            // Setting Text does not raise Validated, so the handler is called by hand to store the
            // level.
            Ui.Call(form, "tboxEPAlchLevel_Validated", form, EventArgs.Empty);
            form.Location = new Point(40, 50);

            // button1 is the exit button. Settings.Reload then rereads the saved values, so the
            // second form sees only what the exit saved.
            Get<Button>(form, "button1").PerformClick();
            Properties.Settings.Default.Reload();
            MainForm again = StartMainForm();

            Assert.Equal("Enderal", Properties.Settings.Default.GameMode);
            Assert.EndsWith("Enderal Mode", again.Text);
            Assert.Equal("37", Get<TextBox>(again, "tboxEPAlchLevel").Text);
            Assert.Equal(new Point(40, 50), again.Location);
        }

        [Fact]
        public void SetIngredientsTicksThemAndCountsTheUsedOnes()
        {
            MainForm form = StartMainForm();
            Label used = Get<Label>(form, "lblICount");
            Assert.Equal("None", used.Text);
            // The handler ticks Wheat and Garlic in the dialog's grid and presses OK; it is
            // registered first because the dialog opens inside the click.
            Ui.OnDialogs(dialog =>
            {
                foreach (DataGridViewRow row in Ui.Find<DataGridView>(dialog).Single().Rows)
                    if (row.Cells["colName"].Value.Equals("Wheat") || row.Cells["colName"].Value.Equals("Garlic"))
                        row.Cells["colUse"].Value = true;
                Ui.Press(DialogResult.OK)(dialog);
            });

            Get<Button>(form, "btSetIngredients").PerformClick();

            Assert.Equal("2", used.Text);
            // The label reads All once every ingredient that isn't hidden is ticked.
            MainDB.db.Execute("UPDATE Ingredient SET Checked = 1 WHERE Hidden = 0");
            form.updatedIngrList();
            Assert.Equal("All", used.Text);
        }

        [Fact]
        public void FindRecipesListsEveryMixAndRecalculatesForThePlayer()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 2), ("Wheat", 3), ("Nightshade", 1), ("Deathbell", 1));

            // Only combinations that yield a recipe are listed, with pairs before triples.
            Assert.Equal(new[] { "Blue Mountain Flower + Wheat", "Blue Mountain Flower + Nightshade", "Nightshade + Deathbell",
                "Blue Mountain Flower + Wheat + Nightshade", "Blue Mountain Flower + Nightshade + Deathbell" }, Shown(form).Select(r => r.IngredientStr));
            Recipe fortify = Find(form, "Blue Mountain Flower + Wheat");
            // With stocks of 2 and 3 two potions can be made, so TotalValue is 158 * 2 = 316.
            Assert.Equal(158, fortify.Value);
            Assert.Equal(2, fortify.PotionCount);
            Assert.Equal(316, fortify.TotalValue);
            VirtualObjectListView list = Recipes(form);
            // Row 0 is a potion and row 2, Nightshade + Deathbell, is a poison, and their colours
            // follow that.
            Assert.Equal(Color.LightGreen, list.Items[0].BackColor);
            Assert.Equal(Color.LightPink, list.Items[2].BackColor);
            Assert.Equal("Displaying 5 Items", Get<Label>(form, "lblStatus").Text);

            // Ticking Physician marks the results stale. Refilling raises this potion's value from
            // 158 to 162 and clears the bold.
            Get<CheckBox>(form, "cbPPhysician").Checked = true;
            Assert.True(Get<Button>(form, "btFill").Font.Bold);
            Get<Button>(form, "btFill").PerformClick();

            Assert.Equal(162, Find(form, "Blue Mountain Flower + Wheat").Value);
            Assert.False(Get<Button>(form, "btFill").Font.Bold);
        }

        [Fact]
        public void SelectingARecipeShowsItsDetails()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Imp Stool", 1), ("Nightshade", 1));
            Recipe poison = Find(form, "Blue Mountain Flower + Imp Stool + Nightshade");

            Recipes(form).SelectedObject = poison;
            // DoEvents lets the selection change reach the form's handlers before the detail
            // labels are read.
            Application.DoEvents();

            Assert.Equal(poison.Name, Get<Label>(form, "lblPotionName").Text);
            Assert.Equal(Color.LightPink, Get<Label>(form, "lblPotionName").BackColor);
            Assert.Equal(poison.Value.ToString(), Get<Label>(form, "lblValue").Text);
            Assert.Same(poison.Effects, Get<ObjectListView>(form, "olvSelEffects").Objects);
            Assert.Same(poison.Ingredients, Get<ObjectListView>(form, "olvIngredients").Objects);
            // Selecting a poison sets EffectPair.defpoison, a static flag that stays set after
            // this fact.
            Assert.True(EffectPair.defpoison);
        }

        [Fact]
        public void FiltersNarrowTheListUntilCleared()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1), ("Nightshade", 1), ("Deathbell", 1));
            // The label click opens the filter panel, so its text turns to Hide Filters.
            Ui.Call(form, "lblFilterSH_Click", form, EventArgs.Empty);
            Assert.Equal("Hide Filters", Get<Label>(form, "lblFilterSH").Text);
            Get<TextBox>(form, "tboxNameFilter").Text = "damage";

            Get<Button>(form, "btnApplyFilters").PerformClick();

            // The name filter ignores case: four of the five recipes carry Damage in their names.
            Assert.Equal(4, Shown(form).Length);
            Assert.All(Shown(form), recipe => Assert.Contains("Damage", recipe.Name));
            // The blue label marks an active filter, and Clear becomes enabled.
            Assert.Equal(Color.Blue, Get<Label>(form, "lblNameFilter").ForeColor);
            Assert.True(Get<Button>(form, "btnClearFilters").Enabled);

            Get<Button>(form, "btnClearFilters").PerformClick();

            // Clearing brings back all five recipes, empties the box and turns the label black
            // again.
            Assert.Equal(5, Shown(form).Length);
            Assert.Equal("", Get<TextBox>(form, "tboxNameFilter").Text);
            Assert.Equal(Color.Black, Get<Label>(form, "lblNameFilter").ForeColor);
        }

        [Fact]
        public void EnterPressesTheButtonOfTheFocusedPanel()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1), ("Nightshade", 1), ("Deathbell", 1));
            Ui.Call(form, "lblFilterSH_Click", form, EventArgs.Empty);
            TextBox name = Get<TextBox>(form, "tboxNameFilter");
            name.Focus();
            name.Text = "damage";
            // ProcessDialogKey is called directly with Enter. The focused panel decides which
            // button acts, here Apply Filters.
            Ui.Call(form, "ProcessDialogKey", Keys.Enter);
            Assert.Equal(4, Shown(form).Length);

            TextBox level = Get<TextBox>(form, "tboxPAlchLevel");
            level.Focus();
            level.Text = "50";
            // With the Alchemy level box focused, Enter stores the level in MainDB.va_player and
            // refills the list, which leaves btFill plain.
            Ui.Call(form, "ProcessDialogKey", Keys.Enter);
            Assert.Equal(50, MainDB.va_player.AlchemyLevel);
            Assert.False(Get<Button>(form, "btFill").Font.Bold);
        }

        private static void ClickHeader(MainForm form, string column)
        {
            VirtualObjectListView list = Recipes(form);
            // A header click is simulated by calling the list's OnColumnClick with that column's
            // index.
            Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(list.Columns.IndexOf(Get<OLVColumn>(form, column))));
        }

        [Fact]
        public void HeaderClicksSortSomeColumnsDescendingFirst()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1), ("Nightshade", 1), ("Deathbell", 1));
            Recipe[] before = Shown(form);

            // The ingredients column does not sort. Value and the ingredient count sort descending
            // on the first click, Value turns ascending on the second, and Name starts ascending.
            ClickHeader(form, "olvcIngredients");
            Assert.Equal(before, Shown(form));
            ClickHeader(form, "olvcValue");
            Assert.Equal(before.OrderByDescending(r => r.Value), Shown(form));
            ClickHeader(form, "olvcValue");
            Assert.Equal(before.OrderBy(r => r.Value), Shown(form));
            ClickHeader(form, "olvcIngrCount");
            Assert.Equal(3, Shown(form)[0].IngredientCount);
            ClickHeader(form, "olvcName");
            Assert.Equal(before.OrderBy(r => r.Name).Select(r => r.Name), Shown(form).Select(r => r.Name));

            // Unsort leaves the list with no primary sort column.
            Get<ToolStripMenuItem>(form, "tsmiUnsort").PerformClick();
            Assert.Null(Recipes(form).PrimarySortColumn);
        }

        [Fact]
        public void TheFirstColumnMarksFavouritesThatAreKeptAndCanBeCleared()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1));
            Recipe recipe = Shown(form).Single();
            OLVColumn first = Recipes(form).GetColumn(0);

            // A click in column 0 toggles the favourite flag, and the column's ImageGetter then
            // returns image index 0.
            Ui.Call(form, "olvRecipes_CellClick", form, new CellClickEventArgs(recipe, first, 0));
            Assert.True(recipe.Favourite);
            Assert.Equal(0, first.ImageGetter(recipe));
            // Recipe.Favourites is cleared in memory after closing, so the flag seen on the next
            // search must come back from storage.
            form.Close();
            Recipe.Favourites.Clear();
            form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1));
            Assert.True(Shown(form).Single().Favourite);

            // Clear Favorites acts only after the Yes answer; the image getter then returns null.
            Ui.OnDialogs(Ui.Press(DialogResult.Yes));
            Get<ToolStripMenuItem>(form, "tsmiClearFavorites").PerformClick();
            Assert.False(Shown(form).Single().Favourite);
            Assert.Null(first.ImageGetter(Shown(form).Single()));
        }

        [Fact]
        public void MakingPotionsSpendsIngredientsAndDropsSpentRecipes()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 5), ("Wheat", 4), ("Imp Stool", 1));
            Recipe fortify = Find(form, "Blue Mountain Flower + Wheat");
            Recipe restore = Find(form, "Blue Mountain Flower + Imp Stool");

            // Make One spends one of each ingredient: Blue Mountain Flower falls from 5 to 4 and
            // Imp Stool from 1 to 0. That unticks Imp Stool and drops restore from the list.
            Ui.Call(form, "olvRecipes_ButtonClick", form, new CellClickEventArgs(restore, Get<OLVColumn>(form, "olvMakeOne"), 9));
            Assert.Equal(4, Stored("Blue Mountain Flower").Count);
            Assert.Equal(0, Stored("Imp Stool").Count);
            Assert.Equal(0, Stored("Imp Stool").Checked);
            Assert.Equal(new[] { fortify }, Shown(form));

            // Make asks for a count in a NumericUpDown; 2 potions take both Blue Mountain Flower
            // and Wheat from 4 to 2.
            Ui.OnDialogs(dialog =>
            {
                Ui.Find<NumericUpDown>(dialog).Single().Value = 2;
                Ui.Press(DialogResult.OK)(dialog);
            });
            Ui.Call(form, "olvRecipes_ButtonClick", form, new CellClickEventArgs(fortify, Get<OLVColumn>(form, "olvcMake"), 10));
            Assert.Equal(2, Stored("Blue Mountain Flower").Count);
            Assert.Equal(2, Stored("Wheat").Count);

            // The right click picks the recipe that the menu acts on. Make All then uses the
            // remaining 2 of each, leaving Wheat at 0 and the list empty.
            Ui.Call(form, "olvRecipes_CellRightClick", form, new CellRightClickEventArgs(fortify, Get<OLVColumn>(form, "olvcName")));
            Get<ToolStripMenuItem>(form, "tsmiMakeAll").PerformClick();
            Assert.Equal(0, Stored("Wheat").Count);
            Assert.Empty(Shown(form));
        }

        [Fact]
        public void ARightClickChoosesTheMenuAndWhatIsCopied()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1));
            Recipe recipe = Shown(form).Single();
            CellRightClickEventArgs onEffects = new CellRightClickEventArgs(recipe, Get<OLVColumn>(form, "olvcEffects"));
            CellRightClickEventArgs onNothing = new CellRightClickEventArgs(null, null);

            Ui.Call(form, "olvRecipes_CellRightClick", form, onEffects);
            Ui.Call(form, "olvRecipes_CellRightClick", form, onNothing);
            // Right-clicking a row gives the drop-down menu, and a click outside any row gets no
            // menu.
            Assert.Same(Get<ContextMenuStrip>(form, "cmsRecipeDrop"), onEffects.MenuStrip);
            Assert.Null(onNothing.MenuStrip);

            // The copied text depends on the column right-clicked last: the effects column appends
            // the effect string, and the name column gives only the name and the ingredients.
            Ui.Call(form, "olvRecipes_CellRightClick", form, onEffects);
            Get<ToolStripMenuItem>(form, "tsmiCopyToClipboard").PerformClick();
            Assert.Equal("Potion of Fortify Health: Blue Mountain Flower + Wheat = " + recipe.EffectStr, Clipboard.GetText());
            Ui.Call(form, "olvRecipes_CellRightClick", form, new CellRightClickEventArgs(recipe, Get<OLVColumn>(form, "olvcName")));
            Get<ToolStripMenuItem>(form, "tsmiCopyToClipboard").PerformClick();
            Assert.Equal("Potion of Fortify Health: Blue Mountain Flower + Wheat", Clipboard.GetText());
        }

        [Fact]
        public void LoadScribedReadsTheNewestLogThenFindsRecipes()
        {
            string logs = Path.Combine(DataDir, "logs");
            Directory.CreateDirectory(logs);
            Properties.Settings.Default.scribeFolderVanilla = logs;
            // The .0 log is backdated an hour, so the newer .1 log must be the one read, and the
            // skill of 99 from .0 never shows up.
            File.WriteAllLines(Path.Combine(logs, "AlchemyLog.0.log"), new[] { "[01] character", "[01] alchemy skill=99", "[01] end character" });
            File.WriteAllLines(Path.Combine(logs, "AlchemyLog.1.log"), new[] {
                "[12/14/2026 - 05:40:00AM] Scribe", "[12/14/2026 - 05:40:00AM] character", "[12/14/2026 - 05:40:00AM] alchemy skill=15.6",
                "[12/14/2026 - 05:40:00AM] alchemistperk=3", "[12/14/2026 - 05:40:00AM] physicianperk=true", "[12/14/2026 - 05:40:00AM] poisonerperk=false",
                "[12/14/2026 - 05:40:00AM] end character", "[12/14/2026 - 05:40:00AM] inventory ingredients",
                "[12/14/2026 - 05:40:00AM] 307386, 4", "[12/14/2026 - 05:40:00AM] 491036, 2", "[12/14/2026 - 05:40:00AM] 285736, -none-",
                "[12/14/2026 - 05:40:00AM] end inventory ingredients" });
            File.SetLastWriteTime(Path.Combine(logs, "AlchemyLog.0.log"), DateTime.Now.AddHours(-1));
            MainForm form = StartMainForm();

            Get<Button>(form, "btLoadScribed").PerformClick();

            // A skill of 15.6 is stored and shown as 16, and the stock read from the log leaves
            // only Blue Mountain Flower + Wheat to mix.
            Assert.Equal(16, MainDB.va_player.AlchemyLevel);
            Assert.Equal("16", Get<TextBox>(form, "tboxPAlchLevel").Text);
            Assert.Equal(3, MainDB.va_player.AlchemistPerkLevel);
            Assert.True(MainDB.va_player.Physician);
            Assert.Equal(4, Stored("Wheat").Count);
            Assert.Equal(2, Stored("Blue Mountain Flower").Count);
            Assert.Equal(0, Stored("Lavender").Count);
            Assert.Equal("Blue Mountain Flower + Wheat", Shown(form).Single().IngredientStr);

            // A broken inventory line leaves the stock as the last good load set it.
            File.WriteAllLines(Path.Combine(logs, "AlchemyLog.2.log"), new[] { "character", "end character", "inventory ingredients", "491036, 5", "307386 1" });
            // The .2 log is dated an hour ahead so it becomes the newest. The failed load must
            // leave no transaction open on MainDB.db.
            File.SetLastWriteTime(Path.Combine(logs, "AlchemyLog.2.log"), DateTime.Now.AddHours(1));
            Assert.ThrowsAny<Exception>(() => Get<Button>(form, "btLoadScribed").PerformClick());
            Assert.False(MainDB.db.IsInTransaction);
            Assert.Equal(4, Stored("Wheat").Count);
            Assert.Equal(2, Stored("Blue Mountain Flower").Count);
        }

        [Fact]
        public void LoadScribedAsksForAnotherFolderWhenItHoldsNoLogOrIsGone()
        {
            Properties.Settings.Default.scribeFolderVanilla = DataDir;
            MainForm form = StartMainForm();
            // DataDir is expected to hold no log, so the form offers to change folder; answering
            // No ends the load, and the message is captured.
            var texts = Ui.OnDialogs(Ui.Press(DialogResult.No));

            Get<Button>(form, "btLoadScribed").PerformClick();

            Assert.Equal("No scribed data found in \"" + DataDir + "\", Change Location?.", texts.Single());

            // Neither the stored folder nor the usual one exists: the chooser opens at the home
            // folder, and the log there is read once it is chosen.
            Properties.Settings.Default.scribeFolderVanilla = Path.Combine(DataDir, "gone");
            string log = Path.Combine(Home, "AlchemyLog.1.log");
            File.WriteAllLines(log, new[] { "character", "end character", "inventory ingredients", "307386, 3", "end inventory ingredients" });
            try
            {
                // The handlers answer the dialogs in the order they appear: No to the
                // missing-folder message, then OK in the folder chooser.
                texts = Ui.OnDialogs(Ui.Press(DialogResult.No), Ui.Press(DialogResult.OK));
                Get<Button>(form, "btLoadScribed").PerformClick();
                Assert.Contains("does not exist, defaulting to", texts.First());
                Assert.Equal(3, Stored("Wheat").Count);
            }
            finally
            {
                File.Delete(log);
            }
        }

        [Fact]
        public void TheIniLoggingKeysAreFixedOnYesWithABackup()
        {
            string folder = Path.Combine(Home, "My Games", "Skyrim Special Edition");
            string ini = Path.Combine(folder, "Skyrim.ini");
            // The form rejects bEnableLogging=0, and the lines around it show whether the rest of
            // the file stays in place.
            string[] lines = { "[General]", "sLanguage=ENGLISH", "", "[Papyrus]", "fPostLoadUpdateTimeMS=500.0", "bEnableLogging=0", "", "[Display]", "iSize W=1920" };
            Directory.CreateDirectory(folder);
            File.WriteAllLines(ini, lines);
            try
            {
                var texts = Ui.OnDialogs(Ui.Press(DialogResult.No));
                // The first start is answered No, so the ini must stay exactly as written.
                StartMainForm().Close();
                Assert.Contains("Key \"bEnableLogging\" is invalid", texts.Single());
                Assert.Equal(lines, File.ReadAllLines(ini));

                // On Yes the form sets bEnableLogging to 1 and adds bEnableTrace and
                // bLoadDebugInformation right after it in [Papyrus], keeping the old file as .bak.
                Ui.OnDialogs(Ui.Press(DialogResult.Yes));
                StartMainForm();

                Assert.Equal(new[] { "[General]", "sLanguage=ENGLISH", "", "[Papyrus]", "fPostLoadUpdateTimeMS=500.0", "bEnableLogging=1", "bEnableTrace=1",
                    "bLoadDebugInformation=1", "", "[Display]", "iSize W=1920" }, File.ReadAllLines(ini));
                Assert.Equal(lines, File.ReadAllLines(ini + ".bak"));
            }
            finally
            {
                // Deleting My Games recursively removes the ini and its backup.
                Directory.Delete(Path.Combine(Home, "My Games"), true);
            }
        }

        [Fact]
        public void ADesktopShortcutIsWrittenAndReplacedOnlyOnYes()
        {
            string link = Path.Combine(Home, "Desktop", "ReAlchemy.lnk");
            // Any earlier shortcut is removed first so the OK message is the one for a new file;
            // File.Delete does not throw when the file is absent.
            File.Delete(link);
            MainForm form = StartMainForm();
            ToolStripMenuItem create = Get<ToolStripMenuItem>(form, "createDesktopShortcutToolStripMenuItem");

            var texts = Ui.OnDialogs(Ui.Press(DialogResult.OK));
            create.PerformClick();
            Assert.Equal("Shortcut placed on your Desktop.", texts.Single());
            // The link file is expected to hold a TargetPath line naming the running executable.
            Assert.Contains("TargetPath=" + Application.ExecutablePath, File.ReadAllLines(link));

            // The link is overwritten with other text, so a refused replace shows as that text
            // remaining.
            File.WriteAllText(link, "old");
            texts = Ui.OnDialogs(Ui.Press(DialogResult.No));
            create.PerformClick();
            Assert.Equal("Shorcut exists, do you want to replace it?", texts.Single());
            Assert.Equal("old", File.ReadAllText(link));
        }

        [Fact]
        public void AboutShowsTheTitleAndVersion()
        {
            MainForm form = StartMainForm();
            string[] shown = null;
            Ui.OnDialogs(dialog =>
            {
                // The labels are read inside the handler, while the About dialog is still open.
                shown = Ui.Find<Label>(dialog).Select(label => label.Text).ToArray();
                Ui.Press(DialogResult.OK)(dialog);
            });

            Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();

            // The expected version is read from MainForm's assembly, so the fact holds for
            // whatever version is built.
            Assert.Equal(new[] { "ReAlchemy", "Version " + typeof(MainForm).Assembly.GetName().Version }, shown);
        }

        [Fact]
        public void OverridesShowTheirColumnsAndWrongSwapsTheWinner()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Imp Stool", 1));
            ObjectListView effects = Get<ObjectListView>(form, "olvSelEffects");
            // Without overrides the effects list shows two columns, and turning overrides on adds
            // two more.
            Assert.Equal(2, effects.Columns.Count);
            Recipe restore = Shown(form).Single();
            Recipes(form).SelectedObject = restore;
            Application.DoEvents();

            Get<ToolStripMenuItem>(form, "tsmiUseOverrides").PerformClick();
            Assert.Equal(4, effects.Columns.Count);
            EffectPair pair = restore.Effects.Single();
            // The swap button makes Imp Stool the winner, records it in MainDB.dOverride under the
            // pair's HashKey and refreshes the value label.
            Ui.Call(form, "olvSelEffects_ButtonClick", form, new CellClickEventArgs(pair, Get<OLVColumn>(form, "olvSwapPair"), 3));

            Assert.Equal("Imp Stool", pair.winner.Ingr.Name);
            Assert.Equal("Unswap", pair.SwappedStr);
            Assert.Equal(pair.winner.Id, MainDB.dOverride[pair.HashKey].WinnerId);
            Assert.Equal(restore.Value.ToString(), Get<Label>(form, "lblValue").Text);
            Get<ToolStripMenuItem>(form, "tsmiUseOverrides").PerformClick();
            Assert.Equal(2, effects.Columns.Count);

            // With overrides off, a refill ignores the stored swap and Blue Mountain Flower wins
            // again.
            Get<Button>(form, "btFill").PerformClick();
            Assert.Equal("Blue Mountain Flower", Shown(form).Single().Effects.Single().winner.Ingr.Name);
        }

        [Fact]
        public void TheReportCountsTheEffectPairs()
        {
            MainForm form = FindRecipes(("Blue Mountain Flower", 1), ("Wheat", 1), ("Imp Stool", 1));
            var texts = Ui.OnDialogs(Ui.Press(DialogResult.OK));

            Get<ToolStripMenuItem>(form, "tsmiReport").PerformClick();

            // Three stocked ingredients give four effect pairs in this data, and the message keeps
            // its trailing space.
            Assert.Equal("Effect pairs calculated: 4 ", texts.Single());
        }
    }
}
