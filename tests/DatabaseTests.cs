/*
 * Tests the user's own copy of each bundled database. The tests cover when CopyDB keeps or
 * overwrites that copy, the -replacedb switch, the version check and its dialog answers, and that
 * player settings, favourites and overrides are written to the database and read back on
 * reopening. They also cover the JSON ingredient import and flag naming. Many tests edit the copy
 * and then move its write time a day ahead, because the tests show that CopyDB keeps a copy that
 * is newer than the bundled file. Dialogs are answered in advance through Ui.OnDialogs, one
 * handler per dialog, in the order the dialogs appear.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReAlchemy.Tests
{
    /// <summary>The user's copies of the bundled databases, and what is kept in them.</summary>
    public class DatabaseTests : Sandbox
    {
        private static string Bundled(GameMode mode)
        {
            // The bundled file sits in the program's folder and has the same file name as the
            // user's copy for that mode.
            return Path.Combine(Path.GetDirectoryName(typeof(MainDB).Assembly.Location), Path.GetFileName(UserDb(mode)));
        }

        [Fact]
        public void TheBundledDatabaseIsCopiedAndOpened()
        {
            Open(GameMode.Enderal);
            Assert.True(File.Exists(UserDb(GameMode.Enderal)));
            Assert.Equal(12, MainDB.dIngredients.Count);
            Assert.Equal("0.3.71", MainDB.GetStringSetting("Global", "DBVersion"));
            Assert.NotNull(MainDB.en_player);
        }

        [Fact]
        public void AnEditedCopyIsKeptUnlessTheCopyIsForced()
        {
            string copy = MainDB.CopyDB();
            File.WriteAllText(copy, "edited");
            // A copy that is newer than the bundled file counts as the user's own edit, so the
            // next CopyDB call keeps it.
            File.SetLastWriteTime(copy, DateTime.Now.AddDays(1));
            Assert.Equal("edited", File.ReadAllText(MainDB.CopyDB()));

            // Once the copy is older than the bundled file, CopyDB overwrites it.
            File.SetLastWriteTime(copy, File.GetLastWriteTime(Bundled(GameMode.Vanilla)).AddDays(-1));
            Assert.NotEqual("edited", File.ReadAllText(MainDB.CopyDB()));
            File.WriteAllText(copy, "edited");
            File.SetLastWriteTime(copy, DateTime.Now.AddDays(1));
            // Passing true forces the overwrite even when the copy is newer.
            Assert.NotEqual("edited", File.ReadAllText(MainDB.CopyDB(true)));
        }

        [Fact]
        public void TheReplaceSwitchRefreshesTheCopyWithoutAWindow()
        {
            string copy = MainDB.CopyDB();
            File.WriteAllText(copy, "edited");
            File.SetLastWriteTime(copy, DateTime.Now.AddDays(1));
            // Runs the built program under mono in a separate process, so that the switch is
            // handled as it would be at a real start.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainDB).Assembly.Location + "\" -replacedb") { UseShellExecute = false };
            // Points the child process at the sandbox data folder, so that it refreshes the same
            // copy this test edited.
            start.EnvironmentVariables["XDG_DATA_HOME"] = DataDir;
            // With no DISPLAY set, the child has no display to open a window on, so a clean exit
            // shows the switch finished without one.
            start.EnvironmentVariables.Remove("DISPLAY");

            using (Process program = Process.Start(start))
            {
                // WaitForExit returns false if the process is still running after 60 seconds.
                Assert.True(program.WaitForExit(60000));
                Assert.Equal(0, program.ExitCode);
            }

            // The byte-for-byte match shows the edited copy was replaced even though it was newer.
            Assert.Equal(File.ReadAllBytes(Bundled(GameMode.Vanilla)), File.ReadAllBytes(copy));
        }

        private static void SetVersion(string version)
        {
            string copy = MainDB.CopyDB();
            using (SQLite.SQLiteConnection db = new SQLite.SQLiteConnection(copy))
                db.Execute("UPDATE Settings SET Value = ? WHERE \"Group\" = 'Global' AND \"Key\" = 'DBVersion'", version);
            // Moving the write time ahead stops the next CopyDB from replacing the downgraded copy
            // with the bundled one.
            File.SetLastWriteTime(copy, DateTime.Now.AddDays(1));
        }

        [Fact]
        public void AnOlderDatabaseIsReplacedOnYes()
        {
            SetVersion("0.3.70");
            // The handler answers the version dialog with Yes and gathers the text of each dialog
            // shown.
            var texts = Ui.OnDialogs(Ui.Press(DialogResult.Yes));

            Assert.True(MainDB.openDB());

            // Single also proves that exactly one dialog appeared.
            Assert.Contains("v0.3.70 < required - v0.3.71", texts.Single());
            Assert.Equal("0.3.71", MainDB.GetStringSetting("Global", "DBVersion"));
        }

        [Fact]
        public void AnOlderDatabaseIsKeptOnNoAndNotOpenedOnCancel()
        {
            SetVersion("0.2.0");
            // Each openDB below shows the version dialog once, so the three answers are used in
            // turn: No keeps and opens, Cancel refuses to open, and No opens again.
            Ui.OnDialogs(Ui.Press(DialogResult.No), Ui.Press(DialogResult.Cancel), Ui.Press(DialogResult.No));

            Assert.True(MainDB.openDB());
            Assert.Equal("0.2.0", MainDB.GetStringSetting("Global", "DBVersion"));
            Mix("Blue Mountain Flower", "Wheat").Favourite = true;
            MainDB.closeDB();
            // Clearing the in-memory favourites makes the check at the end prove they were read
            // back from the database.
            Recipe.Favourites.Clear();
            Assert.False(MainDB.openDB());
            // At start the program exits after a Cancel, and its exit closes the database.
            MainDB.closeDB();

            Assert.True(MainDB.openDB());
            Assert.True(Mix("Blue Mountain Flower", "Wheat").Favourite);
        }

        [Fact]
        public void PlayerFavouritesAndOverridesOutliveClosing()
        {
            Open(GameMode.Vanilla);
            MainDB.va_player.AlchemyLevel = 42;
            MainDB.va_player.Purity = true;
            Mix("Blue Mountain Flower", "Wheat").Favourite = true;
            PriorityOverride ovr = new PriorityOverride(1, 2, 2);
            MainDB.dOverride[ovr.HashKey] = ovr;
            MainDB.closeDB();
            // Resetting the level in memory means the value checked after reopening must come from
            // the database.
            MainDB.va_player.AlchemyLevel = 0;
            Recipe.Favourites.Clear();

            Open(GameMode.Vanilla);

            Assert.Equal(42, MainDB.va_player.AlchemyLevel);
            Assert.True(MainDB.va_player.Purity);
            Assert.True(Mix("Blue Mountain Flower", "Wheat").Favourite);
            Assert.Equal(2, MainDB.dOverride[ovr.HashKey].WinnerId);
        }

        [Fact]
        public void ImportFixesDifferingValuesAndAddsWhatIsMissing()
        {
            Open(GameMode.Vanilla);
            string cwd = Environment.CurrentDirectory;
            // The import runs relative to the working folder, so the folder is moved into the
            // sandbox and restored in finally even if an assertion fails.
            Environment.CurrentDirectory = DataDir;
            try
            {
                // The importer opens D:\temp\Ingredients.json; Mono maps it under the working folder.
                Directory.CreateDirectory(Path.Combine(DataDir, "D:", "temp"));
                File.WriteAllText(Path.Combine(DataDir, "D:", "temp", "Ingredients.json"), @"{""Ingredients"": [
 {""fullName"": ""Wheat"", ""formID"": 307386, ""editorID"": ""Wheat02"", ""value"": 5, ""ingrValue"": 7, ""ingrValueMaster"": 9, ""Effects"": [
  {""formID"": 256789, ""fullName"": ""Restore Health"", ""editorID"": ""AlchRestoreHealth"", ""baseCost"": 0.5, ""baseCostMaster"": 0.7, ""magnitude"": 4, ""duration"": 0,
   ""flags"": 2097664, ""description"": ""Restore <mag> points of Health."", ""Keywords"": []},
  {""formID"": 474924, ""fullName"": ""Damage Stamina Regen"", ""editorID"": ""AlchDamageStaminaRegen"", ""baseCost"": 0.3, ""magnitude"": 100, ""duration"": 5,
   ""flags"": 4194311, ""description"": ""Decrease the target's Stamina regeneration by <mag>% for <dur> seconds."", ""Keywords"": []}]},
 {""fullName"": ""Swamp Fungal Pod"", ""formID"": 518337, ""editorID"": ""SwampFungalPod01"", ""value"": 6, ""Effects"": [
  {""formID"": 257791, ""fullName"": ""Fortify Smithing"", ""editorID"": ""AlchFortifySmithing"", ""baseCost"": 0.6, ""magnitude"": 4, ""duration"": 30,
   ""flags"": 2097154, ""description"": ""Smithing is <mag>% better for <dur> seconds."", ""Keywords"": [{""formID"": 270000, ""editorID"": ""MagicAlchFortifySmithing""}]}]}
]}");

                Importer.ReadIngredient("", true);

                Ingredient wheat = MainDB.tblIngredient.Where(i => i.Name == "Wheat").First();
                Assert.Equal("Wheat02", wheat.EditorID);
                Assert.Equal(7, wheat.IngrValue);
                // In this data, effect name id 1 is Restore Health, the effect whose JSON
                // magnitude of 4 replaces the stored 5.
                Assert.Equal(4, MainDB.tblIngrEffect.Where(ie => ie.IngrID == wheat.Id && ie.EffNameID == 1).First().Magnitude);
                Assert.Equal(518337, MainDB.tblIngredient.Where(i => i.Name == "Swamp Fungal Pod").First().FormID);
                EffectName smithing = MainDB.tblEffectName.Where(e => e.ReqName == "Fortify Smithing").First();
                Assert.Equal(10, smithing.EffectGroup);
                Assert.Equal("Recover, Power Affects Magnitude", smithing.FlagStr);
                // The import turns the <mag> and <dur> markers into {mag} and {dur}.
                Assert.Equal("Smithing is {mag}% better for {dur} seconds.", smithing.EffectDescription);
                Assert.Equal(1, MainDB.tblEffectKeyword.Where(k => k.KeywordFormId == 270000 && k.EffectNameId == smithing.Id).Count());
                string log = File.ReadAllText(Path.Combine(DataDir, "log.txt"));
                Assert.Contains("Form EDID mismatch for Wheat DB: Wheat01, JSON: Wheat02 - FIXING", log);
                Assert.Contains("Wheat Effect Restore Health magnitude mismatch DB: 5, JSON: 4 - FIXING", log);
                Assert.Contains("Error, ingredient Swamp Fungal Pod is not in the database! Adding ...", log);
                Assert.DoesNotContain("Invalid flags", log);
                // The effect names held in memory are read again so that the imported master base
                // cost of 0.7 shows up.
                MainDB.ReloadEffectNames();
                Assert.Equal(0.7, MainDB.dEffectNames[1].BaseCostMaster);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void FlagWordsTurnIntoTheirNames()
        {
            Assert.Equal("Hostile, No Duration", Importer.FlagsToStr(0x201));
            Assert.Equal("", Importer.FlagsToStr(0));
            // int.MinValue has only the top bit set, and it is named by its position as unknown
            // bit 32.
            Assert.Equal("Unknown 32", Importer.FlagsToStr(int.MinValue));
        }
    }
}
