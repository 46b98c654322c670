/*
 * Decides whether a Recipe row is shown in an ObjectListView, from criteria fixed at construction.
 * Include runs its checks in a fixed order: favourites, name, required and excluded ingredients,
 * required and excluded effects, effect kind, ingredient count, effect count and value. It returns
 * false at the first check that fails, and a recipe that passes all of them is kept. Ingredient
 * and effect entries are strings whose first character is a sign, with "-" meaning the name must
 * be absent. Filter adapts the interface's object-based call to Include.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace ReAlchemy
{
    public class RecipeFilter : IModelFilter
    {
        /// <summary>
        /// Held in lower case so Include can compare names without regard to case.
        /// </summary>
        private string fname = "";
        private ListBox.ObjectCollection lingr;
        private ListBox.ObjectCollection leffects;
        /// <summary>
        /// Kind code 0 to 6, decoded in the switch in Include.
        /// </summary>
        private int feffkind;
        /// <summary>
        /// Zero means any count; otherwise Include compares it with the ingredient count.
        /// </summary>
        private int fingcount;
        private int feffcountop;
        private int feffcountval;
        private int fvalueop;
        private int fvalue;
        private bool ffavourites;

        public RecipeFilter(string sName, ListBox.ObjectCollection lIngredients, ListBox.ObjectCollection lEffects, int iEffKind, int iIngrCount, int iEffCountOp, int iEffCountVal, int iValueOp, int iValue, bool iFavourites)
        {
            // sName must not be null, since ToLower is called on it.
            fname = sName.ToLower();
            lingr = lIngredients;
            leffects = lEffects;
            feffkind = iEffKind;
            fingcount = iIngrCount;
            feffcountop = iEffCountOp;
            feffcountval = iEffCountVal;
            fvalueop = iValueOp;
            fvalue = iValue;
            ffavourites = iFavourites;
        }

        public bool Include(Recipe item)
        {
            if (ffavourites && (!item.Favourite))	// Filter check for favourites
            {
                return false;
            }

            if (fname != "")	// Filter check for name
            {
                // Substring match, so "heal" keeps any recipe whose name contains it, in any case.
                if (!item.Name.ToLower().Contains(fname))
                {
                    return false;
                }
            }

            //if the sifter is made for positive and negative inputs of the same ingredients.
            string cmp;
            bool shouldnt;
            bool found;

            if (lingr != null && lingr.Count > 0)	// Filter check for ingredients
            {
                foreach (string s in lingr)
                {
                    // Drops the sign character, so "-Salt" and "+Salt" both compare "salt"; only
                    // the entry is trimmed, not the ingredient name.
                    cmp = s.Substring(1, s.Length - 1);
                    // Any first character other than "-" makes the entry a requirement.
                    shouldnt = s.Substring(0, 1) == "-";
                    found = false;
                    foreach (Ingredient o in item.Ingredients)
                    {
                        if (o.Name.ToLower() == cmp.ToLower().Trim())
                        {
                            found = true;
                            break;
                        }
                    }


                    // Rejects when an excluded ingredient is present or a required one is missing.
                    if ((shouldnt && found) || ((!shouldnt) && (!found)))
                    {
                        return false;
                    }
                }
            }


            if (leffects != null && leffects.Count > 0)	// Filter check for effects
            {
                string cmp2;
                bool shouldnt2;
                bool found2;
                foreach (string s2 in leffects)
                {
                    // Effect entries follow the same sign rule and are matched against EffName of
                    // each effect, which comes from the purified list when Purity applies.
                    cmp2 = s2.Substring(1, s2.Length - 1).ToLower().Trim();
                    shouldnt2 = s2.Substring(0, 1) == "-";
                    found2 = false;
                    foreach (EffectPair o2 in item.Effects)
                    {
                        if (o2.EffName.ToLower() == cmp2)
                        {
                            found2 = true;
                            break;
                        }
                    }


                    if ((shouldnt2 && found2) || ((!shouldnt2) && (!found2)))
                    {
                        return false;
                    }
                }
            }

            if (feffkind != 0)	// Filter check for effect kind
            {
                // Codes 1 to 3 want beneficial results and 4 to 6 harmful ones: 1 and 4 go by the
                // recipe's kind, 2 and 5 demand that every effect match, and 3 and 6 demand at
                // least one.
                switch (feffkind)
                {
                    case 1:
                        if (item.IsPoison())
                        {	// We need only potions, skip poisons
                            return false;
                        }

                        break;
                    case 2:
                        // An empty effect list passes here, as no effect can be hostile.
                        foreach (EffectPair p in item.Effects)
                        {
                            if (p.EffBase.Flags.hostile)
                            {	// We need only positive effects
                                return false;
                            }
                        }

                        break;
                    case 3:
                        bool allHostile = true;
                        foreach (EffectPair p in item.Effects)
                        {
                            if (!p.EffBase.Flags.hostile)
                            {
                                allHostile = false;
                                break;
                            }
                        }
                        // An empty effect list leaves allHostile true and is rejected.
                        if (allHostile)
                        {	// We need positive outcomes, skip fully negative outcomes
                            return false;
                        }

                        break;
                    case 4:
                        if (!item.IsPoison())
                        {	// We need only poisons, skip potions
                            return false;
                        }

                        break;
                    case 5:
                        foreach (EffectPair p in item.Effects)
                        {
                            if (!p.EffBase.Flags.hostile)
                            {	// We need only negative effects
                                return false;
                            }
                        }

                        break;
                    case 6:
                        bool allPositive = true;
                        foreach (EffectPair p in item.Effects)
                        {
                            if (p.EffBase.Flags.hostile)
                            {
                                allPositive = false;
                                break;
                            }
                        }
                        // An empty effect list leaves allPositive true and is likewise rejected.
                        if (allPositive)
                        {	// We need negative outcomes, skip fully positive outcomes
                            return false;
                        }

                        break;
                    default:
                        // An unknown kind code rejects every recipe.
                        return false;
                }
            }

            // fingcount 1 asks for two ingredients and 2 for three.
            if (fingcount != 0 && item.Ingredients.Count != (1 + fingcount))
            {	// Filter check for number of ingredients (really odd control)
                return false;
            }

            // 0 any, 1 equal, 2 at most, 3 at least; any other value rejects everything.
            switch (feffcountop)
            {	// Filter check for number of effects
                case 0:
                    // Nothing - any number of effects
                    break;
                case 1:
                    if (item.EffectCount != feffcountval)
                    {
                        return false;
                    }

                    break;
                case 2:
                    if (item.EffectCount > feffcountval)
                    {
                        return false;
                    }

                    break;
                case 3:
                    if (item.EffectCount < feffcountval)
                    {
                        return false;
                    }

                    break;
                default:
                    return false;
            }

            // Uses the same operator codes as the effect count, applied to the floored Value: code
            // 2 with fvalue 100 keeps recipes worth 100 or less.
            switch (fvalueop)
            {	// Filter check for total value
                case 0:
                    // Nothing - any value
                    break;
                case 1:
                    if (item.Value != fvalue)
                    {
                        return false;
                    }

                    break;
                case 2:
                    if (item.Value > fvalue)
                    {
                        return false;
                    }

                    break;
                case 3:
                    if (item.Value < fvalue)
                    {
                        return false;
                    }

                    break;
                default:
                    return false;
            }

            return true;	// If we checked everything and don't know - we need this
        }

        public bool Filter(object modelObject)
        {
            // A model that is not a Recipe reaches Include as null.
            return this.Include(modelObject as Recipe);
        }
    }
}
