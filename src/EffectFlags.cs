/*
 * Parses a list of effect flag names, separated by a comma and a space, into boolean fields with
 * one field per known flag. Fields that are not named keep their default of false.
 */
using System;
using System.Text.RegularExpressions;

namespace ReAlchemy
{
    public class EffectFlags
    {
        public bool no_magnitude;
        public bool no_duration;
        public bool power_affects_magnitude;
        public bool power_affects_duration;
        public bool hostile;
        public bool recover;
        public bool detrimental;
        public bool no_area;
        public bool fx_persist;
        public bool dispel_with_keywords;
        public bool no_recast;
        public bool painless;

        public EffectFlags(string aFlags)
        {
            // The separator is exactly a comma followed by one space, so "Hostile, No Area" yields
            // two tokens, but "hostile,no area" stays a single token and falls to the default
            // case.
            foreach (string flag in Regex.Split(aFlags, ", ")) {
                // Lower-casing makes the match case-insensitive. A flag repeated in the list just
                // sets the same field to true again.
                switch (flag.ToLower()) {
                    case "no magnitude":
                        no_magnitude = true;
                        break;
                    case "no duration":
                        no_duration = true;
                        break;
                    case "power affects magnitude":
                        power_affects_magnitude = true;
                        break;
                    case "power affects duration":
                        power_affects_duration = true;
                        break;
                    case "hostile":
                        hostile = true;
                        break;
                    case "recover":
                        recover = true;
                        break;
                    case "detrimental":
                        detrimental = true;
                        break;
                    case "no area":
                        no_area = true;
                        break;
                    case "fx persist":
                        fx_persist = true;
                        break;
                    case "dispel with keywords":
                        dispel_with_keywords = true;
                        break;
                    case "no recast":
                        no_recast = true;
                        break;
                    case "painless":
                        painless = true;
                        break;
                    default:
                        // Any token that names no known flag, including one with stray spaces,
                        // ends construction with an exception, so no partly parsed object is
                        // returned.
                        throw new Exception("Flag '" + flag + "' not found!");
                }
            }
        }
    }
}
