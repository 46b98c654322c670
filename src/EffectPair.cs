/*
 * Models one mixed effect as the pair of ingredient effects that share it, with one of the two
 * marked winner whose Power values the pair reports. The constructor picks the winner from its
 * argument. When MainDB.useOverrides is set, an entry in MainDB.dOverride keyed by both ids can
 * replace that choice. Swap flips the winner afterwards. Equality and hashing ignore the order of
 * the two effects, so a pair and its mirror compare equal, and the static defpoison decides
 * whether ToString reads the poison or the potion power.
 */
using System;
using System.Linq;

namespace ReAlchemy
{
    public class EffectPair
    {
        /// <summary>
        /// Every power and name property reads the current winner, so a Swap changes all the values
        /// they report.
        /// </summary>
        public Power PowerInPotion
        {
            get
            {
                return winner.PowInPotion;
            }
        }

        public Power PowerInPoison
        {
            get
            {
                return winner.PowInPoison;
            }
        }

        public Power PowerInBase
        {
            get
            {
                return winner.PowBase;
            }
        }

        public EffectName EffBase
        {
            get
            {
                return winner.Base;
            }
        }

        public string EffName
        {
            get
            {
                return EffBase.ReqName;
            }
        }

        public IngrEffect first;
        public IngrEffect second;
        public IngrEffect winner; //winner is associated with 50% success rate for getting an effect
        private static PriorityOverride findOverride = new PriorityOverride();
        public static bool defpoison = false;


        public EffectPair(IngrEffect aFirst, IngrEffect aSecond, int iWinner)
        {
            first = aFirst;
            second = aSecond;
            // Any value other than 1 picks aSecond, so 0 and 2 both choose it.
            winner = iWinner == 1 ? aFirst : aSecond;

            PriorityOverride effover;
            if (MainDB.useOverrides && MainDB.dOverride.TryGetValue(PriorityOverride.GetHashOf(first.Id, second.Id), out effover))
            {
                // An override whose WinnerId matches neither id leaves the argument's choice in
                // place.
                if (effover.WinnerId == second.Id)
                    winner = second;
                else if (effover.WinnerId == first.Id)
                    winner = first;
            }
        }

        public string SwappedStr
        {
            get
            {
                if (CanSwap)
                {
                    // "Swap" while first wins, "Unswap" once second does, and an empty string when
                    // CanSwap is false.
                    return (winner == first) ? "Swap" : "Unswap";
                }
                else
                {
                    return "";
                }
            }
        }

        public int HashKey
        {
            get
            {
                return GetHashCode();
            }
        }

        public string DescriptionInPotion
        {
            get
            {
                return PowerInPotion.getDescription();
            }
        }

        public string DescriptionInPoison
        {
            get
            {
                return PowerInPoison.getDescription();
            }
        }

        public string Description
        {
            get
            {
                return this.ToString();
            }
        }

        public static int HashOf(int firstid, int secondid)
        {
            // The smaller id goes into the high 16 bits, so HashOf(5, 3) and HashOf(3, 5) both
            // give 3 << 16 | 5 = 196613; the two halves stay apart only while each id is under
            // 65536.
            return (Math.Min(firstid, secondid) << 16 | Math.Max(firstid, secondid));
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || (!(obj is EffectPair)))
            {
                return false;
            }
            // Two pairs are equal when their id hashes match, whatever their winners are.
            return (obj as EffectPair).GetHashCode() == this.GetHashCode();
        }

        public override int GetHashCode()
        {//has no order at all.
            // A null effect counts as id 0.
            int iFirst = (first != null) ? first.Id : 0;
            int iSecond = (second != null) ? second.Id : 0;
            return EffectPair.HashOf(iFirst, iSecond);
        }

        private bool CanSwap
        {
            get
            {
                // A swap is offered only when a second effect exists and the two base costs differ
                // by more than Consts.ErrorMargin.
                if (second == null)
                {
                    return false;
                }
                else return (Math.Abs(first.PowBase.cost - second.PowBase.cost) > Consts.ErrorMargin);
            }
        }

        public void Swap()
        {
            // Pairs are cached in MainDB.dEffectPairs, so toggling the winner here shows in every
            // recipe that shares this pair.
            if (winner == first)
            {
                winner = second;
            }
            else
            {
                winner = first;
            }

        }

        public override string ToString()
        {
            // Reads the static defpoison, so one switch changes the text of every pair.
            if (!defpoison)
            {
                return PowerInPotion.getDescription();
            }
            return PowerInPoison.getDescription();
        }


    }
}
