/*
 * Reads a JSON list of ingredients, each with its effects and their keywords, and reconciles it
 * with the tables held by MainDB. It adds rows that are missing and corrects IDs, editor IDs,
 * flags, costs, magnitudes and durations that differ. ReadIngredient drives the whole run: it
 * deserializes the file into the nested J* data-contract classes, then walks ingredients, their
 * effects and the effects' keywords in that order, so each effect is handled with its ingredient
 * row already in hand. All database writes happen inside one transaction that is opened at the
 * start and committed in a finally block, and each step is appended to a log file through Log.
 * FlagsToStr turns an effect's flag bits into the text that the stored FlagStr is compared
 * against.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;           //DataContract, DataMember
using System.Runtime.Serialization.Json;      //DataContractJsonSerializer
using System.IO;
using System.Threading;
using System.Globalization;
using System;

namespace ReAlchemy
{
    public static class Importer
    {        
        /// <summary>
        /// Root of the JSON document: the file must be an object whose Ingredients key holds the
        /// array. No Name is set on any DataMember, so each JSON key must match its field name
        /// exactly, case included, as in fullName or formID.
        /// </summary>
        [DataContract]
        internal class JIngredientList
        {
            /// <summary>
            /// DataContractJsonSerializer builds objects without running field initializers, so an
            /// absent Ingredients key leaves this null rather than the empty list declared here.
            /// The same holds for Effects and Keywords below.
            /// </summary>
            [DataMember]
            internal List<JIngredient> Ingredients = new List<JIngredient>();
        }

        [DataContract]
        internal class JIngredient
        {
            [DataMember]
            internal string fullName;
            /// <summary>
            /// Matched directly against Ingredient.FormID during lookup. ReadIngredient treats a
            /// value of 0 as absent when deciding whether to overwrite the stored ID.
            /// </summary>
            [DataMember]
            internal long formID;
            [DataMember]
            internal string editorID;
            /// <summary>
            /// Copied into Ingredient.Value only when a new row is inserted. The two ingrValue
            /// fields are also copied on every update when updatevalues is true.
            /// </summary>
            [DataMember]
            internal int value;
            [DataMember]
            internal int ingrValue;
            [DataMember]
            internal int ingrValueMaster;
            [DataMember]
            internal List<JEffect> Effects = new List<JEffect>();
        }

        [DataContract]
        internal class JEffect
        {
            /// <summary>
            /// Matched against EffectName.FormID first. The fallback key is editorID, which is
            /// matched against EffectName.EffName.
            /// </summary>
            [DataMember]
            internal long formID;
            [DataMember]
            internal string fullName;
            [DataMember]
            internal string editorID;
            /// <summary>
            /// Compared with EffectName.BaseCost within error_margin. The Master variant is
            /// compared with BaseCostMaster in the same way.
            /// </summary>
            [DataMember]
            internal double baseCost;
            [DataMember]
            internal double baseCostMaster;
            /// <summary>
            /// Per-ingredient values: these are written to the IngrEffect link row, not to the
            /// EffectName.
            /// </summary>
            [DataMember]
            internal double magnitude;
            [DataMember]
            internal double duration;
            /// <summary>
            /// Bit field decoded by FlagsToStr, with bit 0 as the lowest bit.
            /// </summary>
            [DataMember]
            internal int flags;
            /// <summary>
            /// When a new EffectName is created, its &lt;mag&gt; and &lt;dur&gt; markers are
            /// rewritten to {mag} and {dur}. A null here makes that Replace call throw, and the
            /// per-effect catch logs the exception.
            /// </summary>
            [DataMember]
            internal string description;
            [DataMember]
            internal List<JKeyword> Keywords = new List<JKeyword>();
        }

        [DataContract]
        internal class JKeyword
        {
            /// <summary>
            /// This is the only key used to find a Keyword row. The editorID is stored only when a
            /// row is inserted.
            /// </summary>
            [DataMember]
            internal long formID;
            [DataMember]
            internal string editorID;
        }

        /// <summary>
        /// Shared settings passed to the DataContractJsonSerializer built by ReadIngredient.
        /// </summary>
        public static readonly DataContractJsonSerializerSettings JSONSettings = new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true };
        /// <summary>
        /// Tolerance for the double comparisons in ReadIngredient: a stored value is replaced only
        /// if it differs by more than this. For example, 1.5 and 1.500005 differ by 0.000005 and
        /// are left alone, while 1.5 and 1.6 are rewritten.
        /// </summary>
        public static readonly double error_margin = 0.00001;
        
        /// <summary>
        /// Appends the text as one line to log.txt in the current working directory. The file is
        /// opened and closed on each call, so every entry is written out before the next step runs.
        /// </summary>
        public static void Log(string lines)
        {
            StreamWriter log = new StreamWriter("log.txt", true);
            log.WriteLine(lines);
            log.Close();
        }

        /// <summary>
        /// Builds a comma-separated list of names for every set bit of the 32-bit value, from bit 0
        /// upward. Bits without a known name show as "Unknown n", where n is the bit index plus
        /// one. For example, 5 (bits 0 and 2) gives "Hostile, Detrimental", and 0 gives an empty
        /// string. The fixed order matters because ReadIngredient compares the result with the
        /// stored FlagStr as plain text.
        /// </summary>
        public static string FlagsToStr(int aflags)
        {
            System.Text.StringBuilder stt = new System.Text.StringBuilder();

            if (((aflags >> 0) & 1) == 1)
            {
                // A separator is added only after something has been written, so the list never
                // starts with a comma.
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Hostile");
            }

            if (((aflags >> 1) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Recover");
            }

            if (((aflags >> 2) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Detrimental");
            }

            if (((aflags >> 3) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Snap to Navmesh");
            }

            if (((aflags >> 4) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Hit Event");
            }

            if (((aflags >> 5) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 6");
            }

            if (((aflags >> 6) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 7");
            }

            if (((aflags >> 7) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 8");
            }

            if (((aflags >> 8) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Dispel with Keywords");
            }

            if (((aflags >> 9) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Duration");
            }

            if (((aflags >> 10) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Magnitude");
            }

            if (((aflags >> 11) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Area");
            }

            if (((aflags >> 12) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("FX Persist");
            }

            if (((aflags >> 13) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 14");
            }

            if (((aflags >> 14) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Gory Visuals");
            }

            if (((aflags >> 15) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Hide in UI");
            }

            if (((aflags >> 16) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 17");
            }

            if (((aflags >> 17) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Recast");
            }

            if (((aflags >> 18) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 19");
            }

            if (((aflags >> 19) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 20");
            }

            if (((aflags >> 20) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 21");
            }

            if (((aflags >> 21) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Power Affects Magnitude");
            }

            if (((aflags >> 22) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Power Affects Duration");
            }

            if (((aflags >> 23) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 24");
            }

            if (((aflags >> 24) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 25");
            }

            if (((aflags >> 25) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 26");
            }

            if (((aflags >> 26) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Painless");
            }

            if (((aflags >> 27) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Hit Effect");
            }

            if (((aflags >> 28) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("No Death Dispel");
            }

            if (((aflags >> 29) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 30");
            }

            if (((aflags >> 30) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 31");
            }

            // Shifting a negative int right is arithmetic, so here the shift yields -1. The mask
            // still gives 1 exactly when the top bit is set.
            if (((aflags >> 31) & 1) == 1)
            {
                if (stt.Length > 0) stt.Append(", ");
                stt.Append("Unknown 32");
            }

            return stt.ToString();
        }

        /// <summary>
        /// Loads the ingredient JSON and updates the database to match it. When updatevalues is
        /// false, IDs, editor IDs and flags are still corrected and missing rows are still added.
        /// Ingredient values, base costs, magnitudes and durations are left as stored in that case.
        /// Returns false once the import completes.
        /// </summary>
        public static bool ReadIngredient(string jStr, bool updatevalues = true)
        {
            // This line is logged before the culture switch, so the timestamp uses the thread's
            // current culture format.
            Log($"--------------- Import begins at {DateTime.Now.ToString()}");

            {
                // The thread culture is forced to invariant for the import, so doubles written
                // into log messages use a period as the decimal mark. The previous culture is put
                // back in the finally block.
                CultureInfo oldCultureInfo = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // The transaction is opened before the try so the finally can always commit it.
                // Because Commit sits in finally, an exception that escapes the loop still commits
                // the changes made for earlier ingredients before it propagates.
                MainDB.db.BeginTransaction();
                try
                {
                    JIngredientList jIngrList;
                    // FileMode.Open requires the file to exist already. If it does not, the
                    // exception reaches the caller after the finally has restored the culture and
                    // committed the empty transaction.
                    using (var sfile = new FileStream("D:\\temp\\Ingredients.json", FileMode.Open))
                        jIngrList = (JIngredientList)new DataContractJsonSerializer(typeof(JIngredientList), JSONSettings).ReadObject(sfile);

                    // Each ingredient is looked up by form ID, then by exact name. If both fail, a
                    // new row is inserted with the JSON values, and Hidden, Checked and Count are
                    // reset.
                    foreach (var jIng in jIngrList.Ingredients)
                    {
                        //
                        // Ingredient lookup
                        //
                        Ingredient ing = MainDB.tblIngredient.Where(iIng => iIng.FormID == jIng.formID).FirstOrDefault();                        
                        if (ing == null)
                        {
                            Log($"Error looking up {jIng.fullName} by ID: {jIng.formID}");                            
                            ing = MainDB.tblIngredient.Where(iIng => iIng.Name == jIng.fullName).FirstOrDefault();
                            if (ing == null) // not in the DB - add it automatically ... for now
                            {
                                Log($"Error, ingredient {jIng.fullName} is not in the database! Adding ...");
                                ing = new Ingredient();
                                ing.FormID = jIng.formID;
                                ing.Name = jIng.fullName;
                                ing.EditorID = jIng.editorID;                                
                                ing.Value = jIng.value;
                                ing.IngrValue = jIng.ingrValue;
                                ing.IngrValueMaster = jIng.ingrValueMaster;
                                ing.Hidden = false;
                                ing.Checked = 0;
                                ing.Count = 0;

                                // The inserted object stays in ing and goes through the checks and
                                // the Update below like a found row.
                                int adding_result = MainDB.db.Insert(ing);
                                Log($"Added as {adding_result}.");
                            }
                        }
                        
                        // This check fires when the row was found by name. A JSON form ID of 0 is
                        // treated as missing and never overwrites the stored one. A newly inserted
                        // row already matches, so the check is skipped for it.
                        if (ing.FormID != jIng.formID && jIng.formID != 0)
                        {
                            Log($"Form ID mismatch for {jIng.fullName} DB: {ing.FormID}, JSON: {jIng.formID} - FIXING");
                            ing.FormID = jIng.formID;
                        }

                        // Unlike the form ID, the editor ID is copied whenever it differs, with no
                        // exception for a missing JSON value.
                        if (ing.EditorID != jIng.editorID)
                        {
                            Log($"Form EDID mismatch for {jIng.fullName} DB: {ing.EditorID}, JSON: {jIng.editorID} - FIXING");
                            ing.EditorID = jIng.editorID;
                        }
                        
                        if (updatevalues)
                        {
                            ing.IngrValue = jIng.ingrValue;
                            ing.IngrValueMaster = jIng.ingrValueMaster;
                        }
                        
                        // Update runs for every ingredient, changed or not, and saves all the
                        // corrections above in one call.
                        MainDB.db.Update(ing);

                        //
                        // Effects
                        //
                        foreach (var jEff in jIng.Effects)
                        {
                            // Each effect runs in its own try. A failing effect is logged and the
                            // loop moves on to the next effect of the same ingredient; failures
                            // here are never rethrown.
                            try
                            {
                                //
                                // EffectName lookup
                                //
                                EffectName effName = MainDB.tblEffectName.Where(iEName => iEName.FormID == jEff.formID).FirstOrDefault();                                
                                // Effect lookup mirrors the ingredient lookup: form ID first, then
                                // the JSON editor ID against EffName. A match by editor ID has its
                                // form ID corrected and saved at once.
                                if (effName == null)
                                {                                    
                                    Log($"Error, could not find effect name with ID {jEff.formID}, looking up by EDID {jEff.editorID}");
                                    effName = MainDB.tblEffectName.Where(iEName => iEName.EffName == jEff.editorID).FirstOrDefault();
                                    if (effName != null)
                                    {
                                        Log($"Found by EDID {jEff.editorID}, ID DB: {effName.FormID}, JSON: {jEff.formID} - FIXING");
                                        effName.FormID = jEff.formID;
                                        MainDB.db.Update(effName);
                                    }
                                    else
                                    {
                                        Log($"Could not find effect named {jEff.fullName} - Adding ...");
                                        // New effect names go into group 10 and take their base
                                        // cost and flags straight from the JSON. BaseCostMaster is
                                        // left unset here; the Master cost check below fills it
                                        // only when updatevalues is true.
                                        effName = new EffectName();
                                        effName.FormID = jEff.formID;
                                        effName.ReqName = jEff.fullName;
                                        effName.EffName = jEff.editorID;
                                        effName.EffectGroup = 10;
                                        effName.BaseCost = jEff.baseCost;
                                        
                                        effName.FlagStr = FlagsToStr(jEff.flags);
                                        // Example: "Restore <mag> points for <dur> seconds" is
                                        // stored as "Restore {mag} points for {dur} seconds".
                                        effName.EffectDescription = jEff.description.Replace("<mag>", "{mag}").Replace("<dur>", "{dur}");

                                        var result = MainDB.db.Insert(effName);
                                        Log($"Added as {result}.");
                                    }                                    
                                }
                                
                                // This check fires when the effect was found by form ID but its
                                // stored EffName differs from the JSON editor ID.
                                if (effName.EffName != jEff.editorID)
                                {                                    
                                    Log($"Effect {effName.ReqName} EDID mismatch, ID DB: {effName.EffName}, JSON: {jEff.editorID} - FIXING");
                                    effName.EffName = jEff.editorID;
                                    MainDB.db.Update(effName);
                                }
                                
                                if (effName.FormID != jEff.formID)
                                {                                    
                                    Log($"Effect ID mismatch for {ing.Name} effect {effName.ReqName} DB: {effName.FormID} JSON: {jEff.formID}");
                                    effName.FormID = jEff.formID;
                                    MainDB.db.Update(effName);
                                }
                                
                                // The comparison is made on the text from FlagsToStr, so any
                                // change in the flag bits shows up as a different string.
                                // InvalidateFlags is called after FlagStr is set and before Update
                                // saves the row.
                                if (effName.FlagStr != FlagsToStr(jEff.flags))
                                {
                                    Log($"Invalid flags for effect {effName.ReqName}, updating.");
                                    effName.FlagStr = FlagsToStr(jEff.flags);
                                    effName.InvalidateFlags();
                                    MainDB.db.Update(effName);
                                }
                                
                                // Each of these checks saves the row on its own, so an effect with
                                // several differences is updated once per difference.
                                if ((updatevalues) && (Math.Abs(effName.BaseCost - jEff.baseCost) > error_margin))
                                {
                                    Log($"Effect {effName.ReqName} base cost mismatch DB: {effName.BaseCost}, JSON: {jEff.baseCost} - FIXING");
                                    effName.BaseCost = jEff.baseCost;
                                    MainDB.db.Update(effName);
                                }
                                
                                if ((updatevalues) && (Math.Abs(effName.BaseCostMaster - jEff.baseCostMaster) > error_margin))
                                {
                                    Log($"Effect {effName.ReqName} Master base cost mismatch DB: {effName.BaseCostMaster}, JSON: {jEff.baseCostMaster} - FIXING");
                                    effName.BaseCostMaster = jEff.baseCostMaster;
                                    MainDB.db.Update(effName);
                                }

                              
                                    
                                //
                                // Keyword lookup
                                //
                                if (true) // this is so visual studio will collapse it for me
                                {                                    
                                    // Keywords are looked up by form ID only. A keyword that is
                                    // inserted here is then passed to AddEffectKeywordId with the
                                    // JSON form ID. A keyword already in the table goes through no
                                    // further step in this loop.
                                    foreach (var jkwd in jEff.Keywords)
                                    {
                                        //
                                        // find the keyword
                                        //
                                        Keyword kwd = MainDB.tblKeyword.Where(ikwd => ikwd.FormId == jkwd.formID).FirstOrDefault();
                                        if (kwd == null)
                                        {
                                            Log($"Keyword {jkwd.editorID} not found, adding");
                                            kwd = new Keyword();
                                            kwd.FormId = jkwd.formID;
                                            kwd.EditorId = jkwd.editorID;
                                            MainDB.db.Insert(kwd);
                                            effName.AddEffectKeywordId(kwd.FormId);
                                        }
                                    }
                                }


                                
                                //
                                // IngrEffect                                
                                //
                                IngrEffect oEff = MainDB.tblIngrEffect.Where(iEff => (iEff.IngrID == ing.Id && iEff.EffNameID == effName.Id)).FirstOrDefault();
                                // The link between this ingredient and effect is matched by row
                                // Ids. Link rows are not created here. When none exists, the
                                // effect is logged and skipped, after its EffectName and keyword
                                // changes have already been saved.
                                if (oEff == null)
                                {
                                    Log($"No Effect {jEff.fullName} found on {ing.Name}! Skipping");
                                    continue;
                                }
                                
                                // Magnitude and duration belong to the link row, so they are per
                                // ingredient. Each is replaced only when it differs by more than
                                // error_margin.
                                if ((updatevalues) && (Math.Abs(jEff.magnitude - oEff.Magnitude) > error_margin))
                                {
                                    Log($"{ing.Name} Effect {effName.ReqName} magnitude mismatch DB: {oEff.Magnitude}, JSON: {jEff.magnitude} - FIXING");
                                    oEff.Magnitude = jEff.magnitude;
                                    MainDB.db.Update(oEff);
                                }
                                
                                if ((updatevalues) && (Math.Abs(jEff.duration - oEff.Duration) > error_margin))
                                {
                                    Log($"{ing.Name} Effect {effName.ReqName} duration mismatch DB: {oEff.Duration}, JSON: {jEff.duration} - FIXING");
                                    oEff.Duration = jEff.duration;
                                    MainDB.db.Update(oEff);
                                }
                            }
                            catch (Exception)
                            {
                                // This catch covers any exception in this effect's steps, not only
                                // a missing effect, and the message is the same whatever the
                                // cause.
                                Log($"No effect named {jEff.fullName} on {jIng.fullName}");
                            }                            
                        }
                    }                    
                }
                finally
                {
                    // This block runs whether the import succeeded or threw. The culture is
                    // restored first, then the transaction is committed, keeping whatever updates
                    // were made before any failure.
                    Thread.CurrentThread.CurrentCulture = oldCultureInfo;

                    MainDB.db.Commit();
                    Log($"--------------- Import Finished");
                }
            }
            return false;
        }
    }
}
