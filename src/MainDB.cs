/*
 * Copies the current edition's bundled SQLite database into local application data, opens it,
 * checks its version, and loads its tables into static lookups that the rest of the calculator
 * reads. openDB must run first. It sets db and the table queries, reads the player settings and
 * constants, then fills dIngredients, dEffectNames and dIngrEffects, which the lazy properties on
 * IngrEffect and Ingredient index into. Consts resolves keyword ids by editor id through
 * tblKeyword and caches them. closeDB writes the player settings, overrides and favourites back
 * before closing. The row classes map to tables through sqlite-net attributes and cache related
 * objects on first access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SQLite;

namespace ReAlchemy
{
    public static class MainDB
    {

        /// <summary>
        /// Null while no database is open; openDB sets it and closeDB sets it back to null.
        /// </summary>
        public static SQLiteConnection db = null;

        /// <summary>
        /// openDB prompts the user when the stored Global/DBVersion is below this. For example, a
        /// stored "0.3.70" compares lower and triggers the dialog, while "0.3.71" or higher passes.
        /// </summary>
        public static Version required_ver = new Version("0.3.71");

        /// <summary>
        /// These queries are only valid between openDB and closeDB. The settings getters and
        /// setters and the keyword and effect-group lookups all go through them.
        /// </summary>
        public static TableQuery<EffectName> tblEffectName = null;
        public static TableQuery<Ingredient> tblIngredient = null;
        public static TableQuery<IngrEffect> tblIngrEffect = null;
        public static TableQuery<EffectGroup> tblEffectGroup = null;
        public static TableQuery<PriorityOverride> tblOrderOverride = null;
        public static TableQuery<Keyword> tblKeyword = null;
        public static TableQuery<EffectKeyword> tblEffectKeyword = null;
        public static TableQuery<Settings> tblSettings = null;

        /// <summary>
        /// Only the player matching MainForm.game_mode is read and saved; the other keeps whatever
        /// it last held, or stays null.
        /// </summary>
        public static VanillaPlayer va_player = null;
        public static EnderalPlayer en_player = null;

        /// <summary>
        /// Keyed by row Id. IngrEffect.Base and IngrEffect.Ingr index these directly, so they must
        /// be filled before those properties are read.
        /// </summary>
        public static Dictionary<System.Int32, Ingredient> dIngredients = null;
        public static Dictionary<System.Int32, EffectName> dEffectNames = null;
        public static Dictionary<System.Int32, IngrEffect> dIngrEffects = null;
        /// <summary>
        /// Created once and afterwards only cleared, never replaced, so a reference to this
        /// dictionary stays valid across reopens.
        /// </summary>
        public static Dictionary<System.Int32, EffectPair> dEffectPairs = new Dictionary<int, EffectPair>();
        /// <summary>
        /// Keyed by PriorityOverride.HashKey. It is rebuilt from the table on open and written back
        /// whole by SaveOverrides.
        /// </summary>
        public static Dictionary<System.Int32, PriorityOverride> dOverride = null;

        public static bool useOverrides = true;

        /// <summary>
        /// Returns the path of the per-user working copy. The copy is made when forced, when no
        /// working copy exists, or when the bundled file beside the executable has a newer write
        /// time. Settings, overrides and favourites are stored in the working copy, so any of these
        /// cases replaces them with the bundled contents.
        /// </summary>
        public static string CopyDB(bool force = false)
        {
            string appdata_dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ReAlchemy", "db");

            // This fallback name is used only when game_mode matches neither edition.
            string db_name = "ingdata.db";

            if (MainForm.game_mode == GameMode.Vanilla) db_name = "ingdata.vanilla.db";
            else if (MainForm.game_mode == GameMode.Enderal) db_name = "ingdata.enderal.db";

            string main_path = Path.Combine(appdata_dir, db_name);
            string base_path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), db_name);

            // CreateDirectory does nothing when the folder already exists, so this only matters on
            // the first run.
            Directory.CreateDirectory(appdata_dir);
            if (force || !File.Exists(main_path) || File.GetLastWriteTime(main_path) < File.GetLastWriteTime(base_path))
            {
                File.Copy(base_path, main_path, true);
            }

            return main_path;
        }

        /// <summary>
        /// Returns false only when the user picks Cancel at a version prompt. Answering No keeps
        /// the older database and carries on loading it.
        /// </summary>
        public static bool openDB()
        {
            db = new SQLiteConnection(CopyDB(), true);

            //Check version number
            try
            {
                // A missing row counts as version 0.0.0, so it always fails the check. An
                // unparsable value throws and lands in the catch below.
                Settings ver = db.Table<Settings>().Where(setting => setting.Group == "Global" && setting.Key == "DBVersion").FirstOrDefault();
                Version cur_ver;

                if (ver == null) cur_ver = new Version("0.0.0");
                else cur_ver = Version.Parse(ver.Value);

                if (cur_ver < required_ver)
                {
                    DialogResult dr = MessageBox.Show(String.Format("Database in use is older than required (existing - v{0} < required - v{1}). Do you want to try to fix this by copying original database that comes with the release?", cur_ver, required_ver), "Old Database", MessageBoxButtons.YesNoCancel);

                    // Yes closes the current connection before CopyDB overwrites the file, then
                    // reopens on the fresh copy.
                    if (dr == DialogResult.Yes)
                    {
                        db.Close();
                        db = new SQLiteConnection(CopyDB(true), true);
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        db.Close();
                        db = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for a malformed DBVersion or a failed query. The Yes, No and Cancel
                // choices are handled the same way as in the version check above.
                DialogResult dr = MessageBox.Show("Something is wrong with Database being used, could not get version. Do you want to try to fix this by copying original database that comes with the release?", "Old Database", MessageBoxButtons.YesNoCancel);

                if (dr == DialogResult.Yes)
                {
                    db.Close();
                    db = new SQLiteConnection(CopyDB(true), true);
                }
                else if (dr == DialogResult.Cancel)
                {
                    db.Close();
                    db = null;
                    return false;
                }
            }

            // Assigned after any reopen above, so the queries bind to the final connection.
            tblEffectName = db.Table<EffectName>();
            tblIngredient = db.Table<Ingredient>();
            tblIngrEffect = db.Table<IngrEffect>();
            tblEffectGroup = db.Table<EffectGroup>();
            tblOrderOverride = db.Table<PriorityOverride>();

            tblKeyword = db.Table<Keyword>();
            tblEffectKeyword = db.Table<EffectKeyword>();

            tblSettings = db.Table<Settings>();


            // The player and constant reads go through tblSettings, so they must come after it is
            // assigned.
            if (MainForm.game_mode == GameMode.Vanilla)
                ReadVanillaPlayer();
            else if (MainForm.game_mode == GameMode.Enderal)
                ReadEnderalPlayer();

            Consts.ReadConsts();

            // Add throws on a duplicate Id. Ingredients are always rebuilt fresh here, whereas
            // effect names and ingredient effects go through the reload methods.
            dIngredients = new Dictionary<int, Ingredient>();
            foreach (Ingredient ingredient in tblIngredient)
            {
                dIngredients.Add(ingredient.Id, ingredient);
            }

            // The dictionaries are new and empty here, so the reload methods only add entries.
            // Their Mimic branch matters when they are called again on a live dictionary.
            dEffectNames = new Dictionary<Int32, EffectName>();
            ReloadEffectNames();

            dIngrEffects = new Dictionary<Int32, IngrEffect>();
            ReloadIngrEffects();
            // Pairs cached from the database open before hold that database's effects under ids
            // that this one reuses.
            dEffectPairs.Clear();

            // CleanOverrides later looks up override winners in dIngrEffects, which is filled
            // above.
            ReloadOverrides();

            LoadFavourites();

            return true;
        }

        /// <summary>
        /// Returns the Value of the first row matching both group and key, or adefault when no row
        /// matches. An empty stored string is returned as it is.
        /// </summary>
        public static string GetStringSetting(string agroup, string akey, string adefault = "")
        {
            Settings found = tblSettings.Where(setting => setting.Group == agroup && setting.Key == akey).FirstOrDefault();

            if (found == null)
                return adefault;

            return found.Value;
        }

        /// <summary>
        /// TryParse sets res to 0 on failure, so the else branch is what restores adefault. For
        /// example, a stored "abc" or a missing key returns adefault.
        /// </summary>
        public static int GetIntSetting(string agroup, string akey, Int32 adefault = 0)
        {
            Int32 res = adefault;
            if (Int32.TryParse(GetStringSetting(agroup, akey, ""), out res))
                return res;
            else return adefault;
        }

        /// <summary>
        /// Parsed with the current culture, as SetFloatSetting writes it, so a value reads back the
        /// same only while the decimal separator stays unchanged.
        /// </summary>
        public static double GetFloatSetting(string agroup, string akey, double adefault = 0.0)
        {
            double res = adefault;
            if (double.TryParse(GetStringSetting(agroup, akey, ""), out res))
                return res;
            else return adefault;
        }

        /// <summary>
        /// Boolean.TryParse accepts "True" and "False" in any case, which matches what
        /// SetBoolSetting writes through ToString.
        /// </summary>
        public static Boolean GetBoolSetting(string agroup, string akey, bool adefault = false)
        {
            Boolean res = adefault;
            if (Boolean.TryParse(GetStringSetting(agroup, akey, ""), out res))
                return res;
            else return adefault;
        }


        /// <summary>
        /// Works as an upsert by group and key. It inserts a new row when none matches; otherwise
        /// it updates the found row through its Id primary key. The write goes straight to db.
        /// </summary>
        public static void SetStringSetting(string agroup, string akey, string avalue)
        {
            Settings found = tblSettings.Where(setting => setting.Group == agroup && setting.Key == akey).FirstOrDefault();

            if (found == null)
            {
                found = new Settings();
                found.Group = agroup;
                found.Key = akey;
                found.Value = avalue;
                db.Insert(found);
            }
            else
            {
                found.Value = avalue;
                db.Update(found);
            }
        }

        public static void SetIntSetting(string agroup, string akey, Int32 avalue)
        {
            SetStringSetting(agroup, akey, avalue.ToString());
        }

        public static void SetFloatSetting(string agroup, string akey, double avalue)
        {
            SetStringSetting(agroup, akey, avalue.ToString());
        }

        public static void SetBoolSetting(string agroup, string akey, bool avalue)
        {
            SetStringSetting(agroup, akey, avalue.ToString());
        }

        /// <summary>
        /// Creates the player object on the first call and reuses it afterwards. Any missing or
        /// unparsable setting falls back to 0 or false. The keys must match those used in
        /// SaveVanillaPlayer.
        /// </summary>
        public static void ReadVanillaPlayer()
        {
            if (va_player == null)
                va_player = new VanillaPlayer();

            va_player.AlchemyLevel = MainDB.GetIntSetting(VanillaPlayer.SettingsGroup, "AlchemyLevel", 0);
            va_player.FortifyAlchemy = MainDB.GetIntSetting(VanillaPlayer.SettingsGroup, "FortifyAlchemy", 0);
            va_player.AlchemistPerkLevel = MainDB.GetIntSetting(VanillaPlayer.SettingsGroup, "AlchemistPerkLevel", 0);
            va_player.Physician = MainDB.GetBoolSetting(VanillaPlayer.SettingsGroup, "Physician", false);
            va_player.Benefactor = MainDB.GetBoolSetting(VanillaPlayer.SettingsGroup, "Benefactor", false);
            va_player.Poisoner = MainDB.GetBoolSetting(VanillaPlayer.SettingsGroup, "Poisoner", false);
            va_player.Purity = MainDB.GetBoolSetting(VanillaPlayer.SettingsGroup, "Purity", false);
        }

        /// <summary>
        /// Does nothing until ReadVanillaPlayer has created va_player.
        /// </summary>
        public static void SaveVanillaPlayer()
        {
            if (va_player == null) return;

            MainDB.SetIntSetting(VanillaPlayer.SettingsGroup, "AlchemyLevel", va_player.AlchemyLevel);
            MainDB.SetIntSetting(VanillaPlayer.SettingsGroup, "FortifyAlchemy", va_player.FortifyAlchemy);
            MainDB.SetIntSetting(VanillaPlayer.SettingsGroup, "AlchemistPerkLevel", va_player.AlchemistPerkLevel);
            MainDB.SetBoolSetting(VanillaPlayer.SettingsGroup, "Physician", va_player.Physician);
            MainDB.SetBoolSetting(VanillaPlayer.SettingsGroup, "Benefactor", va_player.Benefactor);
            MainDB.SetBoolSetting(VanillaPlayer.SettingsGroup, "Poisoner", va_player.Poisoner);
            MainDB.SetBoolSetting(VanillaPlayer.SettingsGroup, "Purity", va_player.Purity);
        }

        /// <summary>
        /// Follows the same pattern as ReadVanillaPlayer, under the Enderal settings group.
        /// </summary>
        public static void ReadEnderalPlayer()
        {
            if (en_player == null)
                en_player = new EnderalPlayer();

            en_player.AlchemyLevel = MainDB.GetIntSetting(EnderalPlayer.SettingsGroup, "AlchemyLevel", 0);
            en_player.FortifyAlchemy = MainDB.GetIntSetting(EnderalPlayer.SettingsGroup, "FortifyAlchemy", 0);
            en_player.OintmentLore = MainDB.GetIntSetting(EnderalPlayer.SettingsGroup, "OintmentLore", 0);
            en_player.PoisonCook = MainDB.GetBoolSetting(EnderalPlayer.SettingsGroup, "PoisonCook", false);
            en_player.MasterBrewer = MainDB.GetBoolSetting(EnderalPlayer.SettingsGroup, "MasterBrewer", false);
            en_player.Purity = MainDB.GetBoolSetting(EnderalPlayer.SettingsGroup, "Purity", false);
        }

        public static void SaveEnderalPlayer()
        {
            if (en_player == null) return;

            MainDB.SetIntSetting(EnderalPlayer.SettingsGroup, "AlchemyLevel", en_player.AlchemyLevel);
            MainDB.SetIntSetting(EnderalPlayer.SettingsGroup, "FortifyAlchemy", en_player.FortifyAlchemy);
            MainDB.SetIntSetting(EnderalPlayer.SettingsGroup, "OintmentLore", en_player.OintmentLore);
            MainDB.SetBoolSetting(EnderalPlayer.SettingsGroup, "PoisonCook", en_player.PoisonCook);
            MainDB.SetBoolSetting(EnderalPlayer.SettingsGroup, "MasterBrewer", en_player.MasterBrewer);
            MainDB.SetBoolSetting(EnderalPlayer.SettingsGroup, "Purity", en_player.Purity);
        }

        /// <summary>
        /// Updates existing entries in place through Mimic, so objects already held elsewhere see
        /// the new column values, and adds rows new to the table. Entries whose Id no longer
        /// appears in the table stay in the dictionary.
        /// </summary>
        public static void ReloadEffectNames()
        {
            foreach (EffectName effName in tblEffectName)
            {
                if (dEffectNames.ContainsKey(effName.Id))
                    dEffectNames[effName.Id].Mimic(effName);
                else dEffectNames.Add(effName.Id, effName);
            }
        }

        /// <summary>
        /// Refreshes ingredient effects in place the same way. Mimic clears each entry's cached
        /// base, ingredient, and poison and potion powers.
        /// </summary>
        public static void ReloadIngrEffects()
        {
            foreach (IngrEffect ingrEffect in tblIngrEffect)
            {
                if (dIngrEffects.ContainsKey(ingrEffect.Id))
                    dIngrEffects[ingrEffect.Id].Mimic(ingrEffect);
                else dIngrEffects.Add(ingrEffect.Id, ingrEffect);
            }
        }

        /// <summary>
        /// Replaces the dictionary outright. Add throws if two rows share a HashKey.
        /// </summary>
        public static void ReloadOverrides()
        {
            //Load overrides
            dOverride = new Dictionary<Int32, PriorityOverride>();
            foreach (PriorityOverride ovr in tblOrderOverride)
            {
                dOverride.Add(ovr.HashKey, ovr);
            }
        }

        /// <summary>
        /// Removes the override from memory only; the table changes when SaveOverrides rewrites it.
        /// </summary>
        public static void RemoveOverride(PriorityOverride ovr)
        {
            dOverride.Remove(ovr.HashKey);
        }

        /// <summary>
        /// Returns how many entries were removed. With forEffect empty, every invalid override is
        /// dropped. Otherwise only the invalid overrides whose winner has ReqName equal to
        /// forEffect are dropped, and the overrides of other effects are kept.
        /// </summary>
        public static Int32 CleanOverrides(String forEffect = "") //retval: amount cleaned
        {
            // Example: with 10 overrides, 3 of them invalid and 1 of those having a winner whose
            // ReqName equals forEffect, the filtered call returns 1 and the unfiltered call
            // returns 3.
            Int32 was = dOverride.Count;
            if (forEffect == "")
                dOverride = dOverride.Where(ovr => ovr.Value.IsValid()).ToDictionary(ovr => ovr.Key, ovr => ovr.Value);
            else
                dOverride = dOverride.Where(ovr => ovr.Value.IsValid() || dIngrEffects[ovr.Value.WinnerId].Base.ReqName != forEffect).ToDictionary(ovr => ovr.Key, ovr => ovr.Value);

            return was - dOverride.Count;
        }

        /// <summary>
        /// Replaces the table contents with the in-memory set: it deletes every row, then inserts
        /// every value. InsertAll's second argument runs the inserts in one transaction. Nothing
        /// happens when no overrides were loaded.
        /// </summary>
        public static void SaveOverrides()
        {
            if (dOverride != null)
            {
                db.Execute("DELETE FROM PriorityOverride;");
                db.InsertAll(dOverride.Values, true);
            }
        }

        /// <summary>
        /// Keyed by Hashcode, the table's primary key, so the stored rows load without duplicate
        /// keys.
        /// </summary>
        public static void LoadFavourites()
        {
            Recipe.Favourites.Clear();
            foreach (var favRecipe in db.Table<FavouriteRecipe>())
                Recipe.Favourites.Add(favRecipe.Hashcode, favRecipe);
        }

        /// <summary>
        /// Rewrites the table the same way as SaveOverrides: delete every row, then insert all
        /// current favourites.
        /// </summary>
        public static void SaveFavourites()
        {
            db.Execute("DELETE FROM FavouriteRecipe");
            db.InsertAll(Recipe.Favourites.Values, true);
        }

        /// <summary>
        /// Rebuilds the cached poison and potion Power objects for every ingredient effect. The
        /// base power stays cached.
        /// </summary>
        public static void InvalidateEffectPowers()
        {
            foreach (KeyValuePair<int, IngrEffect> pair in dIngrEffects)
            {
                pair.Value.UpdatePowPS();
                pair.Value.UpdatePowPT();
            }
        }

        /// <summary>
        /// Returns at once when no database is open. The save calls must come before Commit and
        /// Close because they write through db.
        /// </summary>
        public static void closeDB()
        {
            if (db == null) return;

            if (MainForm.game_mode == GameMode.Vanilla)
                SaveVanillaPlayer();
            else if (MainForm.game_mode == GameMode.Enderal)
                SaveEnderalPlayer();

            SaveOverrides();
            SaveFavourites();

            db.Commit();
            db.Close();

            tblEffectName = null;
            tblIngredient = null;
            tblIngrEffect = null;
            tblEffectGroup = null;
            tblKeyword = null;
            tblEffectKeyword = null;
            tblSettings = null;

            db = null;
        }
    }

    /// <summary>
    /// Holds keyword ids looked up by editor id, plus two tuning numbers read from the settings
    /// table.
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// Built on first access and kept for the life of the process, so they hold the ids
        /// resolved from whichever database was open at that moment.
        /// </summary>
        private static HashSet<long> iKwdsVRestoreSpells = null;
        private static HashSet<long> iKwdsERestoreSpells = null;

        /// <summary>
        /// Maps editor id to form id. Only successful lookups are stored, so a missing keyword is
        /// queried again on every call. The cache is never cleared.
        /// </summary>
        private static Dictionary<string, long> dKwds = new Dictionary<string, long>();
        public static HashSet<long> KwdsVRestoreSpells
        {
            get
            {
                if (iKwdsVRestoreSpells == null)
                    iKwdsVRestoreSpells = new HashSet<long>()
                    {
                        KwdVMagicAlchRestoreHealth,
                        KwdVMagicAlchRestoreMagicka,
                        KwdVMagicAlchRestoreStamina,
                    };

                return iKwdsVRestoreSpells;
            }
        }

        public static HashSet<long> KwdsERestoreSpells
        {
            get
            {
                if (iKwdsERestoreSpells == null)
                    iKwdsERestoreSpells = new HashSet<long>()
                    {
                        KwdEMagicAlchRestoreHealth,
                        KwdEMagicAlchRestoreMagicka,
                        KwdEMagicAlchRestoreStamina,
                    };

                return iKwdsERestoreSpells;
            }
        }

        /// <summary>
        /// Each property resolves through GetKeywordId and yields 0 when the open database has no
        /// keyword with that editor id. The V and E variants use identical editor ids, so they
        /// differ only in which edition's database is open.
        /// </summary>
        public static long KwdVMagicAlchRestoreHealth
        {
            get { return GetKeywordId("MagicAlchRestoreHealth"); }
        }

        public static long KwdVMagicAlchRestoreMagicka
        {
            get { return GetKeywordId("MagicAlchRestoreMagicka"); }
        }

        public static long KwdVMagicAlchRestoreStamina
        {
            get { return GetKeywordId("MagicAlchRestoreStamina"); }
        }

        public static long KwdEMagicAlchRestoreHealth
        {
            get { return GetKeywordId("MagicAlchRestoreHealth"); }
        }

        public static long KwdEMagicAlchRestoreMagicka
        {
            get { return GetKeywordId("MagicAlchRestoreMagicka"); }
        }

        public static long KwdEMagicAlchRestoreStamina
        {
            get { return GetKeywordId("MagicAlchRestoreStamina"); }
        }

        public static long KwdEDarkBlood
        {
            get { return GetKeywordId("_00E_Theriantrophist_DarkBloodEffect"); }
        }

        public static long KwdEChymikumDamage
        {
            get { return GetKeywordId("_00E_Theriantrophist_ChymikumDamage"); }
        }

        public static long KwdEChymikumFrost
        {
            get { return GetKeywordId("_00E_Theriantrophist_ChymikumFrost"); }
        }

        public static long KwdEChymikumEffect
        {
            get { return GetKeywordId("_00E_Theriantrophist_ChymikumEffect"); }
        }

        public static long KwdEChymikumShock
        {
            get { return GetKeywordId("_00E_Theriantrophist_ChymikumShock"); }
        }

        public static long KwdEArcaneFever
        {
            get { return GetKeywordId("_00E_MagicAlchArcaneFever"); }
        }

        public static long KwdEMagicAlchHarmful
        {
            get { return GetKeywordId("MagicAlchHarmful"); }
        }

        /// <summary>
        /// These are starting values only. ReadConsts overwrites both on each open, with 0.0 when
        /// the setting is missing.
        /// </summary>
        public static double ingredientMult = 1.5;
        public static double alchemySkillFactor = 2.0;

        public static double ErrorMargin = 0.00001;

        /// <summary>
        /// Checks the cache first. On a miss it queries tblKeyword for the first row with that
        /// EditorId, which requires an open database.
        /// </summary>
        public static long GetKeywordId(string aeditorId)
        {
            long res = 0;
            if (dKwds.TryGetValue(aeditorId, out res))
                return res;

            Keyword kwd = MainDB.tblKeyword.Where(skwd => skwd.EditorId == aeditorId).FirstOrDefault();

            if (kwd != null)
            {
                dKwds.Add(aeditorId, kwd.FormId);
                return kwd.FormId;
            }
            else
                return 0;
        }

        /// <summary>
        /// Called by openDB after tblSettings is set. The settings group follows game_mode; if
        /// neither edition matches, the group stays empty.
        /// </summary>
        public static void ReadConsts()
        {
            string settings_group = "";

            if (MainForm.game_mode == GameMode.Vanilla)
                settings_group = "Vanilla/Consts";
            else if (MainForm.game_mode == GameMode.Enderal)
                settings_group = "Enderal/Consts";

            ingredientMult = MainDB.GetFloatSetting(settings_group, "IngredientMult", 0.0);
            alchemySkillFactor = MainDB.GetFloatSetting(settings_group, "AlchemySkillFactor", 0.0);
        }
    }

    /// <summary>
    /// Holds the Vanilla player's settings. MainDB fills and saves these fields under
    /// SettingsGroup, one settings row per field.
    /// </summary>
    public class VanillaPlayer
    {
        public static string SettingsGroup = "Vanilla/Player";

        public Int32 AlchemyLevel;
        public Int32 FortifyAlchemy;
        public Int32 AlchemistPerkLevel;

        public Boolean Physician;
        public Boolean Benefactor;
        public Boolean Poisoner;
        public Boolean Purity;
    }

    /// <summary>
    /// Holds the Enderal player's settings, read and saved by MainDB under this SettingsGroup, one
    /// row per field.
    /// </summary>
    public class EnderalPlayer
    {
        public static string SettingsGroup = "Enderal/Player";

        public Int32 AlchemyLevel;
        public Int32 FortifyAlchemy;
        public Int32 OintmentLore;

        public Boolean PoisonCook;
        public Boolean MasterBrewer;
        public Boolean Purity;
    }

    /// <summary>
    /// Maps to the "player" table; every field is a plain column, with an auto-increment ID.
    /// </summary>
    [Table("player")]
	public class Player
	{
		[PrimaryKey, AutoIncrement, Column("ID")]
		public Int32 Id { get; set; }

		public Int32 AlchemyLevel { get; set; }

		public Int32 FortifyAlchemy { get; set; }

		public Int32 AlchemicalLoreLevel { get; set; }

		public Boolean Physician { get; set; }

		public Boolean ImprovedElixirs { get; set; }

		public Boolean ImprovedPoisons { get; set; }

		public Boolean Purification { get; set; }

		public Boolean BornWithSkill { get; set; }
	}

    /// <summary>
    /// Each row maps an editor id to a form id; GetKeywordId searches EditorId and returns FormId.
    /// </summary>
    public class Keyword
    {
        [PrimaryKey]
        public long FormId { get; set; }

        public String EditorId { get; set; }
    }

    /// <summary>
    /// Links an effect name Id to a keyword form id. AddEffectKeywordId and ReadEffectKeywords
    /// always match on these columns.
    /// </summary>
    public class EffectKeyword
    {
        [PrimaryKey]
        public long EffectNameId { get; set; }

        [PrimaryKey]
        public long KeywordFormId { get; set; }
    }

	/// <summary>
	/// Key-value rows. Lookups match Group and Key together, and Value always holds text, whatever
	/// type the caller converts it to.
	/// </summary>
	public class Settings
	{
		[PrimaryKey, AutoIncrement, Column("ID")]
		public Int32 Id { get; set; }

		public String Group { get; set; }

		public String Key { get; set; }

		public String Value { get; set; }
	}

    public class EffectGroup
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public Int32 Id { get; set; }

        public String GroupName { get; set; }

    }

    /// <summary>
    /// A row describing one effect. Its related group, keyword set and parsed flags are fetched
    /// lazily and cached on the instance.
    /// </summary>
    public class EffectName
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public Int32 Id { get; set; }

        public Int64 FormID { get; set; }
        public String ReqName { get; set; }
        public String EffName { get; set; }

        public Int32 EffectGroup { get; set; }
        [Ignore]
        public EffectGroup Group
        {
            get { return getGroup(); }
        }

        /// <summary>
        /// Queries the group table once and caches the result. First throws when no group has this
        /// Id.
        /// </summary>
        private EffectGroup getGroup()
        {
            if (group == null)
                group = MainDB.tblEffectGroup.Where(egrp => egrp.Id == this.EffectGroup).First();
            return group;
        }

        public Double BaseCost { get; set; }

        public Double BaseCostMaster { get; set; }

        [Column("Flags")]
        public String FlagStr { get; set; }

        [Ignore]
        public EffectFlags Flags
        {
            get { return getFlags(); }
        }

        /// <summary>
        /// The next Flags read parses FlagStr again. This is needed after FlagStr changes, because
        /// the parsed object is cached.
        /// </summary>
        public void InvalidateFlags()
        {
            flags = null;
        }

        public String EffectDescription { get; set; }

        /// <summary>
        /// Inserts the link only if it is absent, so repeated calls leave a single row. The cached
        /// keyword set is not updated; a later ReadEffectKeywords call picks the new link up.
        /// </summary>
        public void AddEffectKeywordId(long aKeywordFormId)
        {
            EffectKeyword ekwd = MainDB.tblEffectKeyword.Where(kwd => kwd.EffectNameId == this.Id && kwd.KeywordFormId == aKeywordFormId).FirstOrDefault();
            if (ekwd == null)
            {
                ekwd = new EffectKeyword();
                ekwd.EffectNameId = this.Id;
                ekwd.KeywordFormId = aKeywordFormId;
                MainDB.db.Insert(ekwd);
            }
        }

        /// <summary>
        /// Refills the set from the link table, reusing the existing set object.
        /// </summary>
        public void ReadEffectKeywords()
        {
            if (hsKeywords == null)
                hsKeywords = new HashSet<long>();

            hsKeywords.Clear();

            foreach (EffectKeyword ekwd in MainDB.tblEffectKeyword.Where(kwd => kwd.EffectNameId == this.Id))
            {
                hsKeywords.Add(ekwd.KeywordFormId);
            }
        }

        /// <summary>
        /// Loads the keywords on first use, so the result reflects the link table as it was at that
        /// first load.
        /// </summary>
        public bool HasKeywordId(long akwdid)
        {
            if (hsKeywords == null)
                ReadEffectKeywords();

            return hsKeywords.Contains(akwdid);
        }

        /// <summary>
        /// Returns true when any id in akwdids is present. For example, it can test an effect
        /// against Consts.KwdsVRestoreSpells.
        /// </summary>
        public bool HasAnyKeywordId(IEnumerable<long> akwdids)
        {
            if (hsKeywords == null)
                ReadEffectKeywords();

            return hsKeywords.Overlaps(akwdids);
        }

        private EffectGroup group;
        private HashSet<long> hsKeywords;
        private EffectFlags flags;

        private EffectFlags getFlags()
        {
            if (flags == null)
                flags = new EffectFlags(FlagStr);

            return flags;
        }

        /// <summary>
        /// Copies every column from target and drops the cached group and flags so they are fetched
        /// again for the new values. The keyword set is kept.
        /// </summary>
        public void Mimic(EffectName target)
        {
            this.Id = target.Id;
            this.FormID = target.FormID;
            this.ReqName = target.ReqName;
            this.EffName = target.EffName;
            this.EffectGroup = target.EffectGroup;
            this.BaseCost = target.BaseCost;
            this.BaseCostMaster = target.BaseCostMaster;
            this.FlagStr = target.FlagStr;
            this.EffectDescription = target.EffectDescription;

            group = null;
            flags = null;
        }
    }

    /// <summary>
    /// One ingredient's instance of an effect, with its own magnitude, duration and priority. It
    /// links to its EffectName and Ingredient through the MainDB dictionaries.
    /// </summary>
    public class IngrEffect
    {
        [PrimaryKey, AutoIncrement, Column("ID")]
        public Int32 Id { get; set; }

        public Int32 IngrID { get; set; }

        public Int32 EffNameID { get; set; }

        public Double Magnitude { get; set; }

        public Double Duration { get; set; }

        public Int32 Priority { get; set; }

        /*AM_ADJ*/
        public Double MagAdjust { get; set; }

        /*AD_ADJ*/
        public Double DurAdjust { get; set; }

        /*Y_ADJ*/
        public Double CostAdjust { get; set; }

        private EffectName effBase;
        [Ignore]
        public EffectName Base
        {
            get { return getBase(); }
        }

        /// <summary>
        /// Looked up in MainDB.dEffectNames on first use and cached; throws KeyNotFoundException
        /// when EffNameID is absent. Because ReloadEffectNames updates entries in place, the cached
        /// reference stays current across those reloads.
        /// </summary>
        private EffectName getBase()
        {
            if (effBase == null)
                effBase = MainDB.dEffectNames[EffNameID];
            return effBase;
        }

        private Ingredient ingr;
        [Ignore]
        public Ingredient Ingr
        {
            get { return getIngr(); }
        }

        /// <summary>
        /// Uses the same lazy lookup as Base, against MainDB.dIngredients.
        /// </summary>
        private Ingredient getIngr()
        {
            if (ingr == null)
                ingr = MainDB.dIngredients[IngrID];
            return ingr;
        }

        [Ignore]
        public Power PowInPoison
        {
            get { return getPowPS(); }
        }

        public Power PowInPotion
        {
            get { return getPowPT(); }
        }

        public Power PowBase
        {
            get { return getPowB(); }
        }

        private Power powps;
        private Power powpt;
        private Power powb;

        /// <summary>
        /// Each Power is built on first read and reused until an Update call replaces it, or Mimic
        /// or InvalidatePow clears it.
        /// </summary>
        private Power getPowPS()
        {
            if (powps == null)
                UpdatePowPS();

            return powps;
        }

        private Power getPowPT()
        {
            if (powpt == null)
                UpdatePowPT();

            return powpt;
        }

        private Power getPowB()
        {
            if (powb == null)
                UpdatePowB();

            return powb;
        }

        /// <summary>
        /// Rebuilds unconditionally. MainDB.InvalidateEffectPowers calls this and UpdatePowPT on
        /// every entry.
        /// </summary>
        public void UpdatePowPS()
        {
            powps = new Power(this, true, false);
        }

        public void UpdatePowPT()
        {
            powpt = new Power(this, false, false);
        }

        public void UpdatePowB()
        {
            powb = new Power(this, false, true);
        }

        /// <summary>
        /// Copies every column and clears the cached base, ingredient, and poison and potion powers
        /// so they are rebuilt from the new values.
        /// </summary>
        public void Mimic(IngrEffect target)
        {
            this.Id = target.Id;
            this.IngrID = target.IngrID;
            this.EffNameID = target.EffNameID;
            this.Magnitude = target.Magnitude;
            this.Duration = target.Duration;
            this.Priority = target.Priority;
            this.MagAdjust = target.MagAdjust;
            this.DurAdjust = target.DurAdjust;
            this.CostAdjust = target.CostAdjust;

            this.effBase = null;
            this.powps = null;
            this.powpt = null;
            this.ingr = null;
        }

        /// <summary>
        /// Reads Base, so MainDB.dEffectNames must hold EffNameID when this is called.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}. {1} ", Id, Base.ReqName);
        }

        /// <summary>
        /// Clears all three cached powers; each is rebuilt on its next read.
        /// </summary>
        public void InvalidatePow()
        {
            powb = null;
            powps = null;
            powpt = null;
        }

    }

	/// <summary>
	/// An ingredient row. Checked and Count are stored columns, while Effects and EffIds are built
	/// on demand from MainDB.dIngrEffects.
	/// </summary>
	public class Ingredient
	{

        [PrimaryKey, AutoIncrement, Column("ID")]
        public Int32 Id { get; set; }

        public long FormID { get; set; }

        public String EditorID {get; set; }

        public bool Hidden { get; set; }

        public Int32 Checked { get; set; }
        
        /// <summary>
        /// Presents the integer Checked column as a bool. Checking an ingredient whose Count is 0
        /// raises Count to 1; unchecking leaves Count unchanged.
        /// </summary>
        [Ignore]
        public Boolean IsChecked
        {
            get
            {
                return Checked != 0;
            }
            set
            {
                Checked = value ? 1 : 0;
                if (Checked != 0 && Count == 0)
                    Count = 1;
            }
        }

        public Int32 Count { get; set; }

        public String Name { get; set; }

        public Int32 Value { get; set; }

        public Int32 IngrValue { get; set; }

        public Int32 IngrValueMaster { get; set; }

        private List<IngrEffect> effects;

        [Ignore]
        public List<IngrEffect> Effects
        {
            get { return getEffects(); }
        }

        /// <summary>
        /// On first use, scans all of dIngrEffects for entries with this IngrID and caches the
        /// list, so entries added to the dictionary later are not picked up. The order follows
        /// dictionary enumeration.
        /// </summary>
        private List<IngrEffect> getEffects()
        {
            if (effects == null)
            {
                effects = new List<IngrEffect>();

                foreach(KeyValuePair<int, IngrEffect> ieff in MainDB.dIngrEffects.Where(ieff => ieff.Value.IngrID == Id))
                    effects.Add(ieff.Value);
                
            }
            return effects;
        }

        private List<Int32> effIds;

        [Ignore]
        public List<Int32> EffIds
        {
            get { return getEffIdList(); }
        }

        /// <summary>
        /// Built from Effects on first use, with one effect name id per ingredient effect in the
        /// same order. It is cached the same way as Effects.
        /// </summary>
        private List<Int32> getEffIdList()
        {
            if (effIds == null)
            {
                effIds = new List<Int32>();
                
                foreach(IngrEffect ieff in Effects)
                    effIds.Add(ieff.EffNameID);
            }
            return effIds;
        }

        public override string ToString()
        {
            return Name;
        }
    }

	/// <summary>
	/// A stored favourite keyed by the recipe's hash code, with the three ingredient ids kept as
	/// separate columns.
	/// </summary>
	public class FavouriteRecipe
	{
		[PrimaryKey]
		public Int64 Hashcode { get; set; }

		public Int64 FirstIngrId { get; set; }

		public Int64 SecondIngrId { get; set; }

		public Int64 ThirdIngrId { get; set; }

		/// <summary>
		/// The parameterless constructor lets sqlite-net create instances when reading rows.
		/// </summary>
		public FavouriteRecipe()
		{

		}

		/// <summary>
		/// Unpacks three 16-bit fields from the hash: bits 32–47, 16–31 and 0–15. Shift binds
		/// tighter than &amp;, so each line shifts first and then masks. Example: Hashcode
		/// 0x000500060007 gives first 5, second 6 and third 7.
		/// </summary>
		public FavouriteRecipe(Recipe fromRecipe)
		{
			Hashcode = fromRecipe.Hashcode();
			FirstIngrId = Hashcode >> 32 & 0xffff;
			SecondIngrId = Hashcode >> 16 & 0xffff;
			ThirdIngrId = Hashcode & 0xffff;
		}
	}

}
