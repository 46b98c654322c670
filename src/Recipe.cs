/*
 * Represents one set of ingredients and works out which effects it produces, what they are worth
 * and how many times the player can make it. The constructor stores the list and calls MixPotion.
 * MixPotion finds every effect shared by at least two ingredients, then builds or reuses a cached
 * EffectPair for each. It then calls InvalidateEffects, which sorts the effects by perk-free cost
 * and applies the Purity rule. The first effect after sorting decides Name and whether the recipe
 * counts as a poison. Favourites live in a static dictionary keyed by an order-independent hash of
 * the ingredient ids.
 */
using Combinatorics.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ReAlchemy
{
    public class Recipe
    {
        public static string potion_prefix
        {
            get
            {
                // Every mode other than GameMode.Vanilla gets the bracketed prefix.
                if (MainForm.game_mode != GameMode.Vanilla)
                {
                    return "[Potion] ";
                }
                else
                {
                    return "Potion of ";
                }
            }
        }

        public static string poison_prefix
        {
            get
            {
                if (MainForm.game_mode != GameMode.Vanilla)
                {
                    return "[Poison] ";
                }
                else
                {
                    return "Poison of ";
                }
            }
        }

        //Hashcode is a value used to make comparing recipes to favourites
        public int iHashcode;  //Not to be confused with ingredient hashing

        /// <summary>
        /// Shared by all Recipe instances, so marking one recipe marks every recipe built from the
        /// same ingredient ids.
        /// </summary>
        public static Dictionary<long, FavouriteRecipe> Favourites = new Dictionary<long, FavouriteRecipe>();

        private List<EffectPair> effects = new List<EffectPair>();
        private List<Ingredient> fIngredients;
        /// <summary>
        /// Ids of ingredients that supplied at least one effect; IsDud compares its size with the
        /// ingredient count.
        /// </summary>
        private List<int> ingrUsed = new List<int>();
        /// <summary>
        /// Null unless Purity applies; when set, Effects returns it instead of effects.
        /// </summary>
        private List<EffectPair> purifiedEffects;


        public Recipe(List<Ingredient> aIngredients)
        {
            fIngredients = aIngredients;
            MixPotion();
        }

        public long Hashcode()
        {
            // A positive cached value wins; otherwise the hash is recomputed on every call, since
            // this method does not store it.
            if (iHashcode > 0)
            {
                return iHashcode;
            }

            //hold your horses, we have to calculate it, so..
            long lHashcode = 0;

            //we have to get an ordered list of our ingredients by id first,
            //then turn them into bits to make a hash, 16 bits per ingredient.

            List<Ingredient> current = fIngredients.OrderBy(ing => ing.Id).ToList();
            // Ids are packed in ascending order, 16 bits each, so ingredient order does not
            // matter: ids 7 and 3 give 3 << 16 | 7 = 196615.
            foreach (Ingredient ingr in current)
            {
                lHashcode = (lHashcode << 16) | (uint)ingr.Id;
            }
            if (current.Count < 3)
            {
                // A list of fewer than three gets one extra 16-bit shift, so the two-id example
                // becomes 196615 << 16 = 12885360640.
                lHashcode = lHashcode << 16;
            }
            return lHashcode;
        }

        public bool IsFavourite()
        {
            return (Favourites.ContainsKey(Hashcode()));
        }
        public void SetFavourite(bool value)
        {
            // Only a real change touches the dictionary, so Add never meets a duplicate key and
            // Remove never misses.
            bool Was = IsFavourite();
            if ((value) && (!Was))
            {
                Favourites.Add(Hashcode(), new FavouriteRecipe(this));
            }
            else if ((!value) && (Was))
            {
                Favourites.Remove(Hashcode());
            }
        }

        public bool Favourite
        {
            get
            {
                return IsFavourite();
            }
            set
            {
                SetFavourite(value);
            }
        }

        public List<Ingredient> Ingredients
        {
            get
            {
                return fIngredients;
            }
        }
        public List<EffectPair> Effects
        {
            get
            {
                if (purifiedEffects != null)
                {
                    return purifiedEffects;
                }
                else
                {
                    return effects;
                }

            }
        }

        public string Name
        {
            get
            {
                // Needs at least one effect, since First throws on an empty list, and reads the
                // purified list when one is set.
                EffectName winner = Effects.First().EffBase;
                return (winner.Flags.hostile ? poison_prefix : potion_prefix) + winner.ReqName;
            }
        }

        public string MakeOneBtnStr
        {
            get
            {
                /* As times go, PotionCount becomes an arbitrary property
                 * so let's just use "-1"
                 */
                return "-1";
            }
        }
        public string MakeBtnStr
        {
            get
            {
                return "-?";
                /* Let's not display PotionCount as the ingredients were
                 * changed and we wouldn't know without Recalculating the recipes.
                 */
            }
        }

        public string IngredientStr
        {
            get
            {
                return string.Join(" + ", Ingredients);
            }
        }

        public int IngredientCount
        {
            get
            {
                return Ingredients.Count;
            }
        }

        public int PotionCount
        {
            get
            {
                // Each potion takes one of every ingredient, so the scarcest ingredient limits the
                // count; an empty ingredient list leaves Int32.MaxValue.
                int result = Int32.MaxValue;
                foreach (Ingredient cur in Ingredients)
                {
                    if (cur.Count < result)
                    {
                        result = cur.Count;
                    }
                }
                return result;
            }
        }

        public int MakePotions(int howMany = 1)
        {
            int playerCount = PotionCount;
            // Nothing is made when no potion is possible or none is asked for; otherwise a request
            // above PotionCount is cut down, so asking for 5 with 3 available makes 3.
            if ((playerCount == 0) || (howMany == 0))
            {
                return 0;
            }
            else
            {
                if (playerCount < howMany)
                {
                    howMany = playerCount;
                }
            }
            foreach (Ingredient cur in Ingredients)
            {
                // Every ingredient loses the same number, one of each per potion.
                cur.Count -= howMany;
            }
            return howMany;
        }

        public int MakeAllPotions()
        {
            int playerCount = PotionCount;
            if (playerCount == 0)
            {
                return 0;
            }
            foreach (Ingredient cur in Ingredients)
            {
                // Uses every possible potion, so afterwards the scarcest ingredient is at 0.
                cur.Count -= playerCount;
            }
            return playerCount;
        }

        public int TotalValue
        {
            get
            {
                return Value * PotionCount;
            }
        }

        public string EffectStr
        {
            get
            {
                StringBuilder effectString = new StringBuilder();
                // The recipe's kind decides which Power of each pair is described, so in a poison
                // even non-hostile effects are described through their poison power.
                if (IsPoison())
                {
                    foreach (EffectPair cur in Effects)
                    {
                        if (effectString.Length > 0)
                        {
                            effectString.Append(" ");
                        }
                        effectString.Append(cur.DescriptionInPoison);
                    }
                }
                else
                {
                    foreach (EffectPair cur in Effects)
                    {
                        if (effectString.Length > 0)
                        {
                            effectString.Append(" ");
                        }
                        effectString.Append(cur.DescriptionInPotion);
                    }
                }
                return effectString.ToString();
            }
        }

        public int EffectCount
        {
            get
            {
                return Effects.Count;
            }
        }

        public int Value
        {
            get
            {
                // Floors the summed cost, so 41.9 becomes 41.
                return (int)(Math.Floor(getValue()));
            }
        }

        private EffectPair GetBestEffect(int effid)
        {
            // Tracks the two lowest Priority values among all ingredient effects with this id;
            // because the test is <=, a later tie displaces the earlier best, which moves into
            // second.
            IngrEffect best = null;
            IngrEffect second = null;
            int pairHash;

            foreach (Ingredient ingr in Ingredients)
            {
                foreach (IngrEffect ie in ingr.Effects)
                {
                    if (ie.EffNameID == effid)
                    {
                        if (best == null || ie.Priority <= best.Priority)
                        {
                            second = best;
                            best = ie;
                        }
                        else if (second == null || ie.Priority <= second.Priority)
                        {
                            second = ie;
                        }
                    }
                }
            }

            // Both best and second are set here, because MixPotion only passes ids found in at
            // least two ingredients.
            pairHash = EffectPair.HashOf(best.Id, second.Id);

            // Pairs are cached globally by the unordered id hash, so every recipe sharing these
            // two effects reuses one EffectPair.
            if (MainDB.dEffectPairs.ContainsKey(pairHash))
            {
                return MainDB.dEffectPairs[pairHash];
            }
            else
            {
                // A new pair starts with best as winner, before any override the constructor
                // applies.
                EffectPair result = new EffectPair(best, second, 1);
                MainDB.dEffectPairs.Add(pairHash, result);
                return result;
            }
        }

        public bool IsPoison()
        {
            // An empty effect list counts as not poison.
            return Effects.Count() > 0 && Effects.First().EffBase.Flags.hostile;
        }

        public void MixPotion()
        {
            List<List<int>> LookupEffs = new List<List<int>>();
            foreach (Ingredient ingr in Ingredients)
            {
                LookupEffs.Add(ingr.EffIds);//unsorted efficacy-indices-list
            }

            // Every unordered pair of ingredients is checked, so with ingredients A, B and C the
            // shared ids of AB, AC and BC are united; an effect found in any two ingredients
            // counts.
            Combinations<List<int>> combin = new Combinations<List<int>>(LookupEffs, 2);
            List<int> intersections = new List<int>();

            foreach (IList<List<int>> combo in combin)
            {
                if (combo.Count < 2)
                {
                    return; //don't want to process/add it
                }
                IEnumerable<int> intersection1 = combo[0].Intersect(combo[1]);
                intersections = intersections.Union(intersection1).ToList();
            }
            // Without shared effects nothing further runs.
            if (intersections.Count == 0)
            {
                return;
            }

            effects.Clear();
            ingrUsed.Clear();

            //intersections now includes all mixed effects
            //Now go through and use the "Best" so that each effect
            //only shows up once in mixed potions.
            foreach (int effid in intersections)
            {
                EffectPair ep = GetBestEffect(effid);
                effects.Add(ep);
                // Union keeps each ingredient id once, so the count can later be compared with the
                // ingredient total.
                ingrUsed = ingrUsed.Union(new List<int> { ep.first.IngrID, ep.second.IngrID }).ToList();
            }

            // Runs after the list is complete, since sorting and purification work on the whole
            // effect list.
            InvalidateEffects();
        }

        public double getValue()
        {
            double result = 0;
            foreach (EffectPair ep in Effects)
            {
                // IsPoison depends only on the first effect, so all pairs are valued with the same
                // kind of Power.
                if (IsPoison())
                {
                    result += ep.PowerInPoison.cost;
                }
                else
                {
                    result += ep.PowerInPotion.cost;
                }
            }
            return result;
        }

        public void InvalidateEffects()
        {
            if (effects.Count == 0)
            {
                return;
            }
            foreach (EffectPair ep in effects)
            {
                // Both effects are invalidated before the sort, which reads
                // PowerInBase.cost_wo_adj through each pair's winner.
                ep.first.InvalidatePow();
                ep.second.InvalidatePow();
            }
            // Sorted by descending cost_wo_adj, so the most valuable effect comes first and
            // decides Name and IsPoison.
            effects.Sort((EffectPair effp1, EffectPair effp2) => (effp2.PowerInBase.cost_wo_adj.CompareTo(effp1.PowerInBase.cost_wo_adj)));

            /*
             * Update purified effects.
             *
             * purifiedEffects is set to null by default.
             *   and if a player has Purity, set to only the effects that can carry
             *   into a potion.
             * Effects should return purifiedEffects only if purifiedEffects is actually
             *   a valid result.
             * 
             * NOTE: A Poison containing a purifyable effect should yield no Purified potion.
             */
            if (MainForm.game_mode == GameMode.Enderal)
            {
                if (MainDB.en_player.Purity)
                {
                    // Purification keeps only effects of the same hostility as the recipe's kind:
                    // a poison keeps hostile ones and a potion keeps non-hostile ones.
                    if (IsPoison())
                    {
                        purifiedEffects = effects.FindAll((EffectPair eff) => { return eff.EffBase.Flags.hostile; });
                    }
                    else
                    {
                        purifiedEffects = effects.FindAll((EffectPair eff) => { return !eff.EffBase.Flags.hostile; });
                    }
                }
                else
                {
                    purifiedEffects = null;
                }
            }
            else if (MainForm.game_mode == GameMode.Vanilla)
            {
                // The same rule for GameMode.Vanilla, read from va_player instead of en_player.
                if (MainDB.va_player.Purity)
                {
                    if (IsPoison())
                    {
                        purifiedEffects = effects.FindAll((EffectPair eff) => { return eff.EffBase.Flags.hostile; });
                    }
                    else
                    {
                        purifiedEffects = effects.FindAll((EffectPair eff) => { return !eff.EffBase.Flags.hostile; });
                    }
                }
                else
                {
                    purifiedEffects = null;
                }
            }
        }

        public bool IsDud()
        {
            // A recipe is a dud when some ingredient shares no effect with any other, so fewer ids
            // were used than ingredients given.
            return ingrUsed.Count() < Ingredients.Count();
        }

        public override string ToString()
        {
            if (IsDud())
            {
                return string.Join(" + ", Ingredients) + " : DUD";
            }
            return string.Join(" + ", Ingredients) + " : " + EffectStr;
        }
    }
}
