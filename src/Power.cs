/*
 * Computes the magnitude, duration and gold cost that one ingredient effect yields for the player,
 * as either a potion or a poison. The constructor stores the effect and flags and runs
 * CalcMagnitude at once, so the results reflect the player settings in MainDB at that moment.
 * CalcMagnitude picks a perk-adjusted power factor by MainForm.game_mode, scales the effect's base
 * magnitude and duration by it, rounds them, and derives cost from the rounded values. The
 * GameMode.Enderal path also derives cost_wo_adj from the factor without perks, and getDescription
 * fills the effect's text template with the results.
 */
using System;

namespace ReAlchemy
{
    public class Power
    {
        public int mag;     //magnitude
        public int dur;     //duration
        public double cost; //base cost
        /// <summary>
        /// Cost from perk-free factors in the GameMode.Enderal path, and equal to cost in
        /// GameMode.Vanilla; Recipe sorts effects by it.
        /// </summary>
        public double cost_wo_adj;
        private IngrEffect eff;
        public bool making_poison;
        /// <summary>
        /// Set for base powers; it turns off the Benefactor and Poisoner bonuses.
        /// </summary>
        private bool base_potion;


        /// <summary>
        /// Clamps the stored perk level into 0..5, writing the clamped value back to the player,
        /// and returns 20 percent per level: level 3 gives 60 and so a factor of 1.6 in
        /// PowerFactor.
        /// </summary>
        private int AlchemistPerk()
        {
            if (MainDB.va_player.AlchemistPerkLevel > 5)
            {
                MainDB.va_player.AlchemistPerkLevel = 5;
            }
            if (MainDB.va_player.AlchemistPerkLevel < 0)
            {
                MainDB.va_player.AlchemistPerkLevel = 0;
            }
            return MainDB.va_player.AlchemistPerkLevel * 20;
        }
        private int PhysicianPerk()
        {
            // Effects with a restore keyword get 25 percent when the player has Physician.
            return ((MainDB.va_player.Physician && eff.Base.HasAnyKeywordId(Consts.KwdsVRestoreSpells)) ? 25 : 0);
        }
        private int BenefactorPerk()
        {
            // Benefactor boosts only non-hostile effects in potions and Poisoner only hostile ones
            // in poisons, so at most one of the two is non-zero for a given Power.
            return ((!base_potion && MainDB.va_player.Benefactor && !making_poison && !eff.Base.Flags.hostile) ? 25 : 0);
        }
        private int PoisonerPerk()
        {
            return ((!base_potion && MainDB.va_player.Poisoner && making_poison && eff.Base.Flags.hostile) ? 25 : 0);
        }
        private int PurificationPerk()
        {
            return 0;
        }

        private int BalancingPerk()
        {
            // Sums a percentage for each listed keyword the effect carries, and negative entries
            // lower the factor: an effect with the first and last keywords gets 20 - 10 = 10
            // percent.
            int result = 0;
            if (eff.Base.HasKeywordId(Consts.KwdEDarkBlood))
            {
                result += 20;
            }
            if (eff.Base.HasKeywordId(Consts.KwdEArcaneFever))
            {
                result += 50;
            }
            if (eff.Base.HasKeywordId(Consts.KwdEChymikumDamage))
            {
                result += 25;
            }
            if (eff.Base.HasKeywordId(Consts.KwdEChymikumEffect))
            {
                result += -25;
            }
            if (eff.Base.HasKeywordId(Consts.KwdEChymikumFrost))
            {
                result += -10;
            }
            return result;
        }

        private int BalancingPerkRestore()
        {
            // The checks are exclusive, so an effect with several of these keywords gets only the
            // first matching bonus, 400 or 100 percent.
            if (eff.Base.HasKeywordId(Consts.KwdEMagicAlchRestoreMagicka) || eff.Base.HasKeywordId(Consts.KwdEMagicAlchRestoreStamina))
            {
                return 400;
            }
            else if (eff.Base.HasKeywordId(Consts.KwdEMagicAlchRestoreHealth))
            {
                return 100;
            }
            else
            {
                return 0;
            }
        }

        private int PoisonCookPerk()
        {
            int result = 0;
            if (MainDB.en_player.PoisonCook)
            {
                if (eff.Base.HasKeywordId(Consts.KwdEMagicAlchHarmful))
                {
                    result += 30;
                }
                if (eff.Base.HasKeywordId(Consts.KwdEChymikumEffect))
                {
                    result += 15;
                }
            }
            return result;
        }

        private int MasterBrewerPerk()
        {
            if (MainDB.en_player.MasterBrewer)
            {
                return 20;
            }
            return 0;
        }

        private int PurityPerk()
        {
            return 0;
        }

        private int OintmentLorePerk()
        {
            // Level 1 boosts every effect by 15 percent. Level 2 boosts only restore-keyword or
            // KwdEDarkBlood effects, by 30 percent, and gives the rest 0. Any other level falls
            // through to 0.
            switch (MainDB.en_player.OintmentLore)
            {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    if (eff.Base.HasAnyKeywordId(Consts.KwdsERestoreSpells) || eff.Base.HasKeywordId(Consts.KwdEDarkBlood))
                    {
                        return 30;
                    }
                    break;
            }
            return 0;
        }

        private double PowerFactorNoPerks()
        {
            // Skill scales linearly from 1 at level 0 to Consts.alchemySkillFactor at level 100,
            // FortifyAlchemy adds its percentage on top, and ingredientMult scales the whole.
            return (Consts.ingredientMult * (1 + (Consts.alchemySkillFactor - 1) * MainDB.va_player.AlchemyLevel / 100.0)
                        * (1 + (MainDB.va_player.FortifyAlchemy / 100.0)));
        }

        private double PowerFactor()
        {
            int alchemistPerk = AlchemistPerk();
            int physicianPerk = PhysicianPerk();
            int benefactorPerk = BenefactorPerk();
            int poisonerPerk = PoisonerPerk();
            int purificationPerk = PurificationPerk();
            // Each perk multiplies independently, except Benefactor and Poisoner, which are added
            // inside one term.
            return (PowerFactorNoPerks() * (1 + alchemistPerk / 100.0) * (1 + physicianPerk / 100.0) * (1 + benefactorPerk / 100.0 + poisonerPerk / 100.0)
                        * (1 + purificationPerk / 100.0));
        }

        private double PowerFactorEnderalNoPerks()
        {
            return (
                Consts.ingredientMult *
                (1 + (Consts.alchemySkillFactor - 1) * MainDB.en_player.AlchemyLevel / 100.0)
                * (1 + MainDB.en_player.FortifyAlchemy / 100.0));
        }

        private double PowerFactorEnderal()
        {
            int ointmentLorePerk = OintmentLorePerk();
            int balancingPerk = BalancingPerk();
            int balancingPerkRestore = BalancingPerkRestore();
            int poisonCookPerk = PoisonCookPerk();
            int masterBrewerPerk = MasterBrewerPerk();

            // All five percentages multiply, so a 20 percent balancing bonus and a 15 percent
            // ointment bonus give 1.2 × 1.15 = 1.38 times the perk-free factor.
            return (
                        PowerFactorEnderalNoPerks()
                        * (1 + (balancingPerk / 100.0))
                        * (1 + (balancingPerkRestore / 100.0))
                        * (1 + (ointmentLorePerk / 100.0))
                        * (1 + poisonCookPerk / 100.0)
                        * (1 + masterBrewerPerk / 100.0));
        }

        private void CalcMagnitude()
        {
            double calcPowerFactor;

            if (MainForm.game_mode == GameMode.Enderal)
            {
                calcPowerFactor = PowerFactorEnderal();
            }
            else
            {
                calcPowerFactor = PowerFactor();
            }

            double baseMagnitude = eff.Magnitude;
            double baseDuration = eff.Duration;
            // These flags zero out the base value, so such effects end with mag or dur at 0.
            if (eff.Base.Flags.no_magnitude)
            {
                baseMagnitude = 0;
            }
            if (eff.Base.Flags.no_duration)
            {
                baseDuration = 0;
            }

            double magnitudeFactor = 1;
            double durationFactor = 1;

            // Only a component whose flag allows it is scaled; the other keeps factor 1 and so its
            // base value.
            if (eff.Base.Flags.power_affects_magnitude)
            {
                magnitudeFactor = calcPowerFactor;
            }
            if (eff.Base.Flags.power_affects_duration)
            {
                durationFactor = calcPowerFactor;
            }

            // Rounds half away from zero, so 2.5 becomes 3 and not the 2 that default banker's
            // rounding would give.
            double playerMagnitude = Math.Round((baseMagnitude * magnitudeFactor), MidpointRounding.AwayFromZero);
            double playerDuration = Math.Round((baseDuration * durationFactor), MidpointRounding.AwayFromZero);
            mag = (int)playerMagnitude;
            dur = (int)playerDuration;

            double baseFactor = 1;
            double masterFactor = 1;
            double powerFactorNoPerks;
            if (MainForm.game_mode == GameMode.Enderal)
            {
                powerFactorNoPerks = PowerFactorEnderalNoPerks();
            }
            else
            {
                powerFactorNoPerks = PowerFactorNoPerks();
            }
            magnitudeFactor = 1;
            // A zero magnitude or duration must not zero the cost, so its factor stays 1 and the
            // cost rests on the other component.
            if (playerMagnitude > 0)
            {
                magnitudeFactor = playerMagnitude;
                baseFactor = (eff.Magnitude * powerFactorNoPerks);
            }
            durationFactor = 1;
            double baseDurationFactor = 1;
            if (playerDuration > 0)
            {
                // Duration counts in tenths: magnitude 10 and duration 30 give 10 × 3 = 30, so
                // cost is BaseCost × 30^1.1, about 42.2 × BaseCost.
                durationFactor = playerDuration / 10.0;
                baseDurationFactor = (eff.Duration * powerFactorNoPerks) / 10;
            }

            cost = (eff.Base.BaseCost * Math.Pow(magnitudeFactor * durationFactor, (1.1)));
            if (MainForm.game_mode == GameMode.Vanilla)
            {
                cost_wo_adj = cost;
            }
            else if (MainForm.game_mode == GameMode.Enderal)
            {
                // Rebuilds the cost from the unrounded perk-free factors and BaseCostMaster,
                // raising the two factors to the power separately; any other mode leaves
                // cost_wo_adj unchanged.
                cost_wo_adj = eff.Base.BaseCostMaster * Math.Pow(baseFactor, (1.1)) * Math.Pow(baseDurationFactor, (1.1));
            }

        }

        /// <summary>
        /// Treats hostile effects as poison and all others as potion, and never as a base power.
        /// </summary>
        public Power(IngrEffect eff) : this(eff, eff.Base.Flags.hostile, false)
        {
        }

        public Power(IngrEffect eff, bool making_poison, bool is_base = false)
        {
            this.eff = eff;
            this.making_poison = making_poison;
            base_potion = is_base;
            CalcMagnitude();
        }

        public string getDescription()
        {
            // Replaces every {mag} and {dur} placeholder in the effect's template with the
            // computed integers.
            return eff.Base.EffectDescription.Replace("{mag}", this.mag.ToString()).Replace("{dur}", this.dur.ToString());
        }
    }

}
