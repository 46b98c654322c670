/*
 * Checks that Enderal mode scales ingredient effects by keyword and perk, and that it names
 * recipes with a bracketed kind, on the Enderal data the constructor opens. Each power check
 * builds a Power for one effect of a named ingredient and compares its magnitude or duration. The
 * perk fact changes fields on MainDB.en_player in turn and resets each perk before setting the
 * next.
 */
using System.Linq;
using Xunit;

namespace ReAlchemy.Tests
{
    /// <summary>Enderal's perks and keyword bonuses, on the bundled Enderal data.</summary>
    public class EnderalTests : Sandbox
    {
        public EnderalTests()
        {
            // xUnit builds a new instance for each fact, so Open runs again before every one.
            Open(GameMode.Enderal);
        }

        private static int Magnitude(string ingredient, string effect)
        {
            // Takes the ingredient's first effect whose base has the given ReqName; First throws
            // when the ingredient lacks that effect, and the fact fails.
            return new Power(Ingr(ingredient).Effects.First(e => e.Base.ReqName == effect), false).mag;
        }

        [Fact]
        public void KeywordsAndPerksScaleThePower()
        {
            // 5 * 1.5, doubled for Restore Health, five times for the other restores.
            Assert.Equal(15, Magnitude("Blue Mountain Flower", "Restore Health"));
            Assert.Equal(38, Magnitude("Lavender", "Restore Magicka"));
            Assert.Equal(9, Magnitude("Blue Mountain Flower", "Dark Blood"));
            Assert.Equal(19, Magnitude("Imp Stool", "Chymikum: Damage"));
            Assert.Equal(14, Magnitude("Snowberries", "Chymikum: Frost"));
            Assert.Equal(6, new Power(Ingr("Lavender").Effects.First(e => e.Base.ReqName == "Chymikum: Slow"), false).dur);

            // Ointment Lore at levels 1 and 2 lifts the 15 of Restore Health to 17 and then 20;
            // Fortify Health at level 2 is expected as 6.
            MainDB.en_player.OintmentLore = 1;
            Assert.Equal(17, Magnitude("Blue Mountain Flower", "Restore Health"));
            MainDB.en_player.OintmentLore = 2;
            Assert.Equal(20, Magnitude("Blue Mountain Flower", "Restore Health"));
            Assert.Equal(6, Magnitude("Blue Mountain Flower", "Fortify Health"));
            MainDB.en_player.OintmentLore = 0;

            MainDB.en_player.PoisonCook = true;
            Assert.Equal(24, Magnitude("Imp Stool", "Chymikum: Damage"));
            MainDB.en_player.PoisonCook = false;
            MainDB.en_player.MasterBrewer = true;
            Assert.Equal(18, Magnitude("Blue Mountain Flower", "Restore Health"));
            MainDB.en_player.MasterBrewer = false;
            // AlchemyLevel is left at 100 when the fact ends.
            MainDB.en_player.AlchemyLevel = 100;
            Assert.Equal(30, Magnitude("Blue Mountain Flower", "Restore Health"));
        }

        [Fact]
        public void RecipesAreNamedInEnderalStyle()
        {
            Assert.Equal("[Potion] Fortify Health", Mix("Blue Mountain Flower", "Wheat").Name);
            Assert.Equal("[Poison] Paralysis", Mix("Imp Stool", "Deathbell").Name);
        }
    }
}
