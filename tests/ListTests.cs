/*
 * Exercises RecipeFilter and RecipeListDataSource against four Vanilla recipes mixed in the
 * constructor: a two-effect potion, a one-effect potion, a poison, and a three-ingredient mix. The
 * filter facts run RecipeFilter.Filter over that fixed list through Shown, setting one or two of
 * its arguments and leaving the rest at their defaults. They compare the kept recipes in list
 * order. The data source facts sort and filter a copy of the list and read the result back from
 * Data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace ReAlchemy.Tests
{
    /// <summary>The recipe filter and the list's data source that MainForm joins to the recipe list.</summary>
    public class ListTests : Sandbox
    {
        private readonly Recipe fortify;
        private readonly Recipe restore;
        private readonly Recipe poison;
        private readonly Recipe triple;
        private readonly List<Recipe> all;

        public ListTests()
        {
            Open(GameMode.Vanilla);
            fortify = Mix("Blue Mountain Flower", "Wheat");
            restore = Mix("Blue Mountain Flower", "Imp Stool");
            poison = Mix("Nightshade", "Deathbell");
            triple = Mix("Blue Mountain Flower", "Nightshade", "Imp Stool");
            all = new List<Recipe> { fortify, restore, poison, triple };
        }

        /// <summary>
        /// Builds a throwaway ListBox only to get an ObjectCollection, the type the filter takes
        /// for its signed entries.
        /// </summary>
        private static ListBox.ObjectCollection Entries(params string[] entries)
        {
            ListBox box = new ListBox();
            box.Items.AddRange(entries);
            return box.Items;
        }

        private IEnumerable<Recipe> Shown(string name = "", ListBox.ObjectCollection ingredients = null, ListBox.ObjectCollection effects = null,
            int kind = 0, int ingredientCount = 0, int effectOp = 0, int effectCount = 1, int valueOp = 0, int value = 0, bool favourites = false)
        {
            RecipeFilter filter = new RecipeFilter(name, ingredients, effects, kind, ingredientCount, effectOp, effectCount, valueOp, value, favourites);
            return all.Where(recipe => filter.Filter(recipe));
        }

        [Fact]
        public void NameAndSignedEntriesNarrowTheList()
        {
            // Name matching ignores case. A leading + requires an entry and - excludes it, and the
            // lowercase entry ending in a space still matches its ingredient.
            Assert.Equal(new[] { fortify }, Shown("FORTIFY"));
            Assert.Equal(new[] { fortify, restore, triple }, Shown(ingredients: Entries("+blue mountain flower ")));
            Assert.Equal(new[] { fortify, poison }, Shown(ingredients: Entries("-Imp Stool")));
            Assert.Equal(new[] { poison, triple }, Shown(effects: Entries("+Damage Health")));
            Assert.Equal(new[] { fortify, restore }, Shown(effects: Entries("+Restore Health", "-Damage Magicka Regen")));
        }

        [Fact]
        public void KindsSortPotionsFromPoisons()
        {
            // Kind codes as these asserts pin them: 1 and 2 keep the two potions, 3 adds the
            // triple, 4 and 6 keep the poison and the triple, 5 keeps only the poison, and 7 keeps
            // nothing.
            Assert.Equal(new[] { fortify, restore }, Shown(kind: 1));
            Assert.Equal(new[] { fortify, restore }, Shown(kind: 2));
            Assert.Equal(new[] { fortify, restore, triple }, Shown(kind: 3));
            Assert.Equal(new[] { poison, triple }, Shown(kind: 4));
            Assert.Equal(new[] { poison }, Shown(kind: 5));
            Assert.Equal(new[] { poison, triple }, Shown(kind: 6));
            Assert.Empty(Shown(kind: 7));
        }

        [Fact]
        public void CountsAndValuesCompareWithTheChosenOperator()
        {
            // In these asserts effectOp and valueOp act as equal (1), at most (2) and at least
            // (3). Fortify has two effects and restore and poison one each; an operator of 4 keeps
            // nothing, and ingredientCount 2 keeps only the three-ingredient mix.
            Assert.Equal(new[] { triple }, Shown(ingredientCount: 2));
            Assert.Equal(new[] { restore, poison }, Shown(effectOp: 1, effectCount: 1));
            Assert.Equal(new[] { fortify, restore, poison }, Shown(effectOp: 2, effectCount: 2));
            Assert.Equal(new[] { fortify, triple }, Shown(effectOp: 3, effectCount: 2));
            Assert.Equal(new[] { restore }, Shown(valueOp: 1, value: restore.Value));
            Assert.Equal(new[] { restore, poison }, Shown(valueOp: 2, value: poison.Value));
            Assert.Equal(new[] { fortify, poison, triple }, Shown(valueOp: 3, value: poison.Value));
            Assert.Empty(Shown(effectOp: 4));
            Assert.Empty(Shown(valueOp: 4));
        }

        [Fact]
        public void OnlyFavouritesShowsTheMarkedRecipes()
        {
            poison.Favourite = true;
            Assert.Equal(new[] { poison }, Shown(favourites: true));
        }

        private static OLVColumn Column(string aspect)
        {
            return new OLVColumn { AspectName = aspect, Text = aspect };
        }

        [Fact]
        public void TheDataSourceSortsTheActiveListBothWays()
        {
            // The source gets a copy, so all keeps its constructor order and can build the
            // expected orders.
            RecipeListDataSource source = new RecipeListDataSource(new List<Recipe>(all));
            source.Sort(Column("Value"), SortOrder.Descending);
            Assert.Equal(all.OrderByDescending(r => r.Value), source.Data);
            source.Sort(Column("EffectCount"), SortOrder.Ascending);
            Assert.Equal(triple, source.Data.Last());
            source.Sort(Column("Name"), SortOrder.Ascending);
            Assert.Equal(all.OrderBy(r => r.Name).Select(r => r.Name), source.Data.Select(r => r.Name));

            // A favourite comes first in descending order and last in ascending order, so the flag
            // sorts as true above false.
            restore.Favourite = true;
            source.Sort(Column("Favourite"), SortOrder.Descending);
            Assert.Equal(restore, source.Data.First());
            source.Sort(Column("Favourite"), SortOrder.Ascending);
            Assert.Equal(restore, source.Data.Last());
        }

        [Fact]
        public void FilteringWorksOnACopyThatSpentRecipesLeave()
        {
            // Every ingredient gets a nonzero count first, so only the later zeroing decides which
            // recipes are spent.
            foreach (Ingredient ingr in all.SelectMany(r => r.Ingredients))
                ingr.Count = 2;
            RecipeListDataSource source = new RecipeListDataSource(new List<Recipe>(all));
            // Kind 1 narrows Data to the two potions. GetObjectIndex and GetNthObject then answer
            // from the narrowed list, and index 2, past its end, gives null.
            source.ApplyFilters(new RecipeFilter("", null, null, 1, 0, 0, 1, 0, 0, false), null);
            Assert.Equal(new[] { fortify, restore }, source.Data);
            Assert.Equal(1, source.GetObjectIndex(restore));
            Assert.Null(source.GetNthObject(2));

            // Imp Stool is zeroed both in the loaded ingredient and in restore's ingredient entry
            // before RemoveZeroCountPotions drops restore from the filtered Data.
            Ingr("Imp Stool").Count = 0;
            restore.Ingredients.Single(i => i.Name == "Imp Stool").Count = 0;
            source.RemoveZeroCountPotions();
            Assert.Equal(new[] { fortify }, source.Data);
            // Clearing the filters rebuilds Data without the spent recipes: triple, which also
            // uses Imp Stool, stays out alongside restore.
            source.ApplyFilters(null, null);
            Assert.Equal(new[] { fortify, poison }, source.Data);
        }
    }
}
