/*
 * Tests how recipes are worked out against the bundled Vanilla database: mixing ingredients into
 * shared effects, names, values and potion counts; favourite keys; how player skill and perks
 * scale a power; effect flag parsing; shared and swappable effect pairs; priority overrides; and
 * the settings table. xUnit builds a new instance for each test, so the Sandbox base constructor
 * first gives every test a fresh data folder and resets static state, then this class opens
 * Vanilla before the test runs. Tests that change player settings or override switches do so on
 * that fresh state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ReAlchemy.Tests
{
    /// <summary>The rules recipes are worked out by, on the bundled Vanilla data.</summary>
    public class RecipeTests : Sandbox
    {
        /// <summary>
        /// Runs after the Sandbox constructor has reset the shared statics, so every test starts
        /// from a freshly opened Vanilla database.
        /// </summary>
        public RecipeTests()
        {
            Open(GameMode.Vanilla);
        }

        [Fact]
        public void MixKeepsSharedEffectsStrongestFirstAndNamesTheRecipe()
        {
            Recipe recipe = Mix("Blue Mountain Flower", "Wheat");

            // Only effects both ingredients have survive, and they are ordered by strength, so
            // Fortify Health comes before Restore Health and also gives the potion its name.
            Assert.Equal(new[] { "Fortify Health", "Restore Health" }, recipe.Effects.Select(pair => pair.EffName));
            Assert.Equal("Potion of Fortify Health", recipe.Name);
            // Wheat's Fortify Health (priority 1) wins: 10 * 4 = 40 points; 0.35 * (40 * 6)^1.1 + 0.5 * 20^1.1.
            Assert.Equal("Wheat", recipe.Effects[0].winner.Ingr.Name);
            Assert.Equal(158, recipe.Value);
            Assert.False(recipe.IsDud());
        }

        [Fact]
        public void IngredientsThatAddNothingMakeADud()
        {
            // Snowberries alone shares nothing with the flower; in the three-ingredient mix the
            // flower and wheat pair up, but a third ingredient that contributes no new effect
            // still makes the recipe a dud.
            Assert.True(Mix("Blue Mountain Flower", "Snowberries").IsDud());
            Assert.True(Mix("Blue Mountain Flower", "Wheat", "Snowberries").IsDud());
            Assert.False(Mix("Blue Mountain Flower", "Wheat", "Lavender").IsDud());
        }

        [Fact]
        public void TheStrongestEffectMakesAPoisonAndPricesEveryEffect()
        {
            // Here a hostile effect is the strongest, which turns the whole mix into a poison even
            // though Restore Health is also present.
            Recipe recipe = Mix("Blue Mountain Flower", "Nightshade", "Imp Stool");

            Assert.True(recipe.IsPoison());
            Assert.StartsWith("Poison of ", recipe.Name);
            // Every effect, including the beneficial one, is priced as if in a poison, and the
            // value is the floored sum of those costs.
            double poison = recipe.Effects.Sum(pair => pair.PowerInPoison.cost);
            Assert.Equal((int)Math.Floor(poison), recipe.Value);
        }

        [Fact]
        public void PurityDropsTheEffectsOfTheOtherKind()
        {
            // With Purity set, only the hostile effects remain, so Restore Health drops out of the
            // same mix.
            MainDB.va_player.Purity = true;
            Recipe recipe = Mix("Blue Mountain Flower", "Nightshade", "Imp Stool");

            Assert.All(recipe.Effects, pair => Assert.True(pair.EffBase.Flags.hostile));
            Assert.DoesNotContain(recipe.Effects, pair => pair.EffName == "Restore Health");
        }

        [Fact]
        public void PotionsAreLimitedByTheScarcestIngredient()
        {
            // Counts 4, 2 and 7: the second ingredient is the scarcest, so two potions can be made
            // and the total value is twice the single value.
            Recipe recipe = Mix("Blue Mountain Flower", "Wheat", "Lavender");
            recipe.Ingredients[0].Count = 4;
            recipe.Ingredients[1].Count = 2;
            recipe.Ingredients[2].Count = 7;

            Assert.Equal(2, recipe.PotionCount);
            Assert.Equal(recipe.Value * 2, recipe.TotalValue);
            // Asking for 5 yields only 2, and each ingredient loses 2, giving 2, 0, 5; with one
            // count at zero, the next call makes nothing.
            Assert.Equal(2, recipe.MakePotions(5));
            Assert.Equal(new[] { 2, 0, 5 }, recipe.Ingredients.Select(ingr => ingr.Count));
            Assert.Equal(0, recipe.MakePotions());
            recipe.Ingredients[1].Count = 3;
            // From 2, 3, 5 the first ingredient now limits the batch to 2 potions, leaving 0, 1,
            // 3.
            Assert.Equal(2, recipe.MakeAllPotions());
            Assert.Equal(new[] { 0, 1, 3 }, recipe.Ingredients.Select(ingr => ingr.Count));
        }

        [Fact]
        public void FavouritesAreKeyedByTheSetOfIngredients()
        {
            Recipe pair = Mix("Wheat", "Blue Mountain Flower");
            // The key does not depend on argument order: Wheat was passed first, yet the flower's
            // id sits in the upper 32 bits and Wheat's in bits 16 and up, with the low bits left
            // for a missing third ingredient.
            long expected = ((long)Ingr("Blue Mountain Flower").Id << 32) | ((long)Ingr("Wheat").Id << 16);
            Assert.Equal(expected, pair.Hashcode());

            // Setting the flag stores an entry under that key, so a mix of the same two
            // ingredients in either order reads as a favourite, with third id 0, while adding
            // Lavender gives a different key; clearing the flag removes the entry.
            pair.Favourite = true;
            Assert.True(Mix("Blue Mountain Flower", "Wheat").Favourite);
            FavouriteRecipe stored = Recipe.Favourites[expected];
            Assert.Equal(new long[] { Ingr("Blue Mountain Flower").Id, Ingr("Wheat").Id, 0 }, new[] { stored.FirstIngrId, stored.SecondIngrId, stored.ThirdIngrId });
            Assert.False(Mix("Blue Mountain Flower", "Wheat", "Lavender").Favourite);

            pair.Favourite = false;
            Assert.Empty(Recipe.Favourites);
        }

        /// <summary>
        /// Passes false as the second argument; the poison cases below pass true for Nightshade.
        /// </summary>
        private static Power Potion(string ingredient, string effect)
        {
            IngrEffect ieff = Ingr(ingredient).Effects.First(e => e.Base.ReqName == effect);
            return new Power(ieff, false);
        }

        [Fact]
        public void VanillaSkillAndPerksScaleThePower()
        {
            // Base 20 becomes 30 at skill 100 or with Fortify Alchemy 50, and 40 at the top perk
            // rank; setting rank 7 reads back as 5.
            Assert.Equal(20, Potion("Blue Mountain Flower", "Restore Health").mag);
            MainDB.va_player.AlchemyLevel = 100;
            Assert.Equal(30, Potion("Blue Mountain Flower", "Restore Health").mag);
            MainDB.va_player.AlchemyLevel = 0;
            MainDB.va_player.FortifyAlchemy = 50;
            Assert.Equal(30, Potion("Blue Mountain Flower", "Restore Health").mag);
            MainDB.va_player.FortifyAlchemy = 0;

            MainDB.va_player.AlchemistPerkLevel = 7;
            Assert.Equal(40, Potion("Blue Mountain Flower", "Restore Health").mag);
            Assert.Equal(5, MainDB.va_player.AlchemistPerkLevel);
            MainDB.va_player.AlchemistPerkLevel = 0;

            // Physician raises Restore Health to 25, and Fortify Health to 16, from its base.
            MainDB.va_player.Physician = true;
            Assert.Equal(25, Potion("Blue Mountain Flower", "Restore Health").mag);
            Assert.Equal(16, Potion("Blue Mountain Flower", "Fortify Health").mag);
            MainDB.va_player.Physician = false;

            // Benefactor lifts Fortify Health from 16 to 20 but leaves the Nightshade poison at 8.
            MainDB.va_player.Benefactor = true;
            Assert.Equal(20, Potion("Blue Mountain Flower", "Fortify Health").mag);
            Assert.Equal(8, new Power(Ingr("Nightshade").Effects[0], true).mag);
            MainDB.va_player.Benefactor = false;

            MainDB.va_player.Poisoner = true;
            // Poisoner raises it to 10, while the extra true argument gives back the 8 seen
            // without the perk.
            Assert.Equal(10, new Power(Ingr("Nightshade").Effects[0], true).mag);
            Assert.Equal(8, new Power(Ingr("Nightshade").Effects[0], true, true).mag);
        }

        [Fact]
        public void FlagsDecideWhatThePowerScales()
        {
            // For Paralysis the flags make the power scale duration, so magnitude stays 0 and the
            // description quotes the 4 seconds.
            Power paralysis = Potion("Canis Root", "Paralysis");
            Assert.Equal(0, paralysis.mag);
            Assert.Equal(4, paralysis.dur);
            Assert.Equal("Target is paralyzed for 4 seconds.", paralysis.getDescription());
            Power regen = Potion("Blue Mountain Flower", "Damage Magicka Regen");
            Assert.Equal(100, regen.mag);
            Assert.Equal(20, regen.dur);
        }

        [Fact]
        public void FlagNamesParseWhateverTheirCase()
        {
            EffectFlags flags = new EffectFlags("HOSTILE, No Duration, power affects magnitude");
            Assert.True(flags.hostile && flags.no_duration && flags.power_affects_magnitude);
            Assert.False(flags.no_magnitude);

            // Parsing is case-insensitive, but an empty string or any name it does not accept
            // throws.
            Assert.Throws<Exception>(() => new EffectFlags("Hostile,Recover"));
            Assert.Throws<Exception>(() => new EffectFlags(""));
            Assert.Throws<Exception>(() => new EffectFlags("Hostile, Snap to Navmesh"));
        }

        [Fact]
        public void PairsAreSharedAndSwapOnlyWhenTheCostsDiffer()
        {
            // 196615 is 3 * 65536 + 7.
            Assert.Equal(196615, EffectPair.HashOf(7, 3));
            Recipe first = Mix("Blue Mountain Flower", "Imp Stool");
            Recipe second = Mix("Blue Mountain Flower", "Imp Stool", "Wheat");
            EffectPair restore = first.Effects.Single();
            // The recipe's pair is the very instance cached in dEffectPairs under the hash of its
            // two effect ids.
            Assert.Same(restore, MainDB.dEffectPairs[EffectPair.HashOf(restore.first.Id, restore.second.Id)]);

            // Swapping hands the win to Imp Stool and flips the label; a pair whose costs are
            // equal offers no swap and shows an empty label.
            Assert.Equal("Swap", restore.SwappedStr);
            restore.Swap();
            Assert.Equal("Unswap", restore.SwappedStr);
            Assert.Equal("Imp Stool", restore.winner.Ingr.Name);
            Assert.Equal("", Mix("Juniper Berries", "Garlic").Effects.Single().SwappedStr);
            Assert.NotSame(restore, second.Effects.Single(pair => pair.EffName == "Restore Health"));
        }

        [Fact]
        public void AnOverrideChoosesTheWinnerWhileOverridesAreOn()
        {
            IngrEffect flower = Ingr("Blue Mountain Flower").Effects.First(e => e.Base.ReqName == "Restore Health");
            IngrEffect stool = Ingr("Imp Stool").Effects.First(e => e.Base.ReqName == "Restore Health");
            // The constructor orders the ids itself: Effect1Id is the smaller one, the loser is
            // the id that is not the winner, and the hash key matches GetHashOf with the ids in
            // the reverse order.
            PriorityOverride ovr = new PriorityOverride(flower.Id, stool.Id, stool.Id);
            Assert.Equal(Math.Min(flower.Id, stool.Id), ovr.Effect1Id);
            Assert.Equal(flower.Id, ovr.LoserId);
            Assert.Equal(PriorityOverride.GetHashOf(stool.Id, flower.Id), ovr.HashKey);
            MainDB.dOverride[ovr.HashKey] = ovr;

            // While useOverrides is on, the registered override makes Imp Stool the winner; once
            // it is off, the default winner, the flower, returns.
            Assert.Same(stool, new EffectPair(flower, stool, 1).winner);
            MainDB.useOverrides = false;
            Assert.Same(flower, new EffectPair(flower, stool, 1).winner);
        }

        [Fact]
        public void AnOverrideIsValidOnlyWhenItsWinnerRanksLower()
        {
            IngrEffect flower = Ingr("Blue Mountain Flower").Effects.First(e => e.Base.ReqName == "Restore Health");
            IngrEffect stool = Ingr("Imp Stool").Effects.First(e => e.Base.ReqName == "Restore Health");
            IngrEffect wheat = Ingr("Wheat").Effects.First(e => e.Base.ReqName == "Fortify Health");
            IngrEffect moss = Ingr("Hanging Moss").Effects.First(e => e.Base.ReqName == "Fortify Health");
            PriorityOverride valid = new PriorityOverride(flower.Id, stool.Id, stool.Id);
            PriorityOverride invalid = new PriorityOverride(flower.Id, stool.Id, flower.Id);
            PriorityOverride other = new PriorityOverride(wheat.Id, moss.Id, moss.Id);
            // The two overrides differ only in winner, yet they compare equal; only the one whose
            // winner ranks lower is valid.
            Assert.True(valid.IsValid());
            Assert.False(invalid.IsValid());
            Assert.Equal(valid, invalid);

            MainDB.dOverride.Add(invalid.HashKey, invalid);
            MainDB.dOverride.Add(other.HashKey, other);
            // CleanOverrides reports one removal, the invalid entry, and keeps the other.
            Assert.Equal(1, MainDB.CleanOverrides());
            Assert.Equal(new[] { other }, MainDB.dOverride.Values);
        }

        [Fact]
        public void SettingsAreUpsertedByGroupAndKey()
        {
            int rows = MainDB.tblSettings.Count();
            // Writing the same group and key twice adds a single row whose value is the last one
            // written.
            MainDB.SetStringSetting("Test", "Key", "one");
            MainDB.SetStringSetting("Test", "Key", "two");
            Assert.Equal(rows + 1, MainDB.tblSettings.Count());
            Assert.Equal("two", MainDB.GetStringSetting("Test", "Key"));

            MainDB.SetBoolSetting("Test", "Flag", true);
            Assert.True(MainDB.GetBoolSetting("Test", "Flag"));
            // The stored text "two" does not read as an integer, so the call returns the supplied
            // default 7.
            Assert.Equal(7, MainDB.GetIntSetting("Test", "Key", 7));
            // This constant is the 4 used in the value worked out in the first test.
            Assert.Equal(4.0, MainDB.GetFloatSetting("Vanilla/Consts", "IngredientMult"));
        }
    }
}
