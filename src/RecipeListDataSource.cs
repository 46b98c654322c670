/*
 * Feeds a virtual ObjectListView from an in-memory list of recipes and supports filtering and
 * column sorting. The full list lives in fData; ApplyFilters builds a separate filtered list from
 * it and remembers the filter. The Data property hands out the filtered list whenever one exists.
 * Reads, sorts, additions and updates all go through Data, so while a filter is active they see
 * and change only the filtered list. Assigning Data replaces the full list and reapplies the
 * remembered filter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace ReAlchemy
{
    public class RecipeListDataSource : IVirtualListDataSource, IFilterableDataSource
    {
        #region Class Members
        private List<Recipe> fData;
        /// <summary>
        /// Null while no model filter is set.
        /// </summary>
        private List<Recipe> FilteredData;

        private IModelFilter MFilter;

        public List<Recipe> Data
        {
            get
            {
                if (this.FilteredData == null)
                    return this.fData;
                else
                    return this.FilteredData;
            }
            set
            {
                this.fData = value;
                // Keeps the last filter in force after the list changes; a null filter clears the
                // filtered view.
                this.ApplyFilters(this.MFilter, null);
            }
        }

        public RecipeListDataSource(List<Recipe> aData)
        {
            this.fData = aData;
        }

        public void RemoveZeroCountPotions()
        {
            // Drops recipes the player cannot make from the full list and, through the setter,
            // refilters.
            Data = fData.Where(r => r.PotionCount > 0).ToList();
        }

        public void AddObjects(ICollection modelObjects)
        {
            // Each item is cast to Recipe, so an element of any other type throws
            // InvalidCastException.
            foreach (Recipe o in modelObjects)
            {
                // Goes to the filtered list while a filter is set, leaving fData unchanged.
                Data.Add(o);
            }
        }

        public void ApplyFilters(BrightIdeasSoftware.IModelFilter modelFilter, BrightIdeasSoftware.IListFilter listFilter)
        {
            if (modelFilter != null)
            {
                this.MFilter = modelFilter;
                // Evaluates every recipe in fData now, so later changes to recipes do not reach
                // the view until a filter is applied again.
                this.FilteredData = fData.Where(r => this.MFilter.Filter(r)).ToList();
            }
            else
            {
                this.MFilter = null;
                this.FilteredData = null;
            }

            if (listFilter != null)
            {
                throw new NotImplementedException();
            }
        }

        public object GetNthObject(int n)
        {
            // Returns null for an index beyond the end.
            if (this.Data != null && this.Data.Count > n)
                return Data?.ElementAt(n);
            return null;
        }

        public int GetObjectCount()
        {
            if (this.Data != null)
                return this.Data.Count;
            return 0;
        }

        public int GetObjectIndex(object model)
        {
            // IndexOf gives -1 for a model that is not in the list or is not a Recipe.
            if (this.Data != null)
                return this.Data.IndexOf(model as Recipe);

            throw new NotImplementedException();
        }

        public void InsertObjects(int index, ICollection modelObjects)
        {
            throw new NotImplementedException();
        }

        public void PrepareCache(int first, int last)
        {
        }

        public void RemoveObjects(ICollection modelObjects)
        {
            throw new NotImplementedException();
        }

        public int SearchText(string value, int first, int last, OLVColumn column)
        {
            return -1;
        }

        public void SetObjects(IEnumerable collection)
        {
            throw new NotImplementedException();
        }

        public void Sort(OLVColumn column, SortOrder order)
        {
            // Sorts the list in place, so the view reads the new order at once; with a filter
            // active, only the filtered list is reordered.
            if (order == SortOrder.Ascending)
            {
                if (column.AspectName == "Favourite")
                {
                    // Favourites map to 1 and others to 0, so ascending order puts non-favourites
                    // first.
                    this.Data.Sort((Recipe R1, Recipe R2) => ((R1.Favourite ? 1 : 0) - (R2.Favourite ? 1 : 0)));
                }
                else if (column.AspectName == "Value")
                {
                    // Integer subtraction serves as the comparison; the descending branch swaps
                    // the operands.
                    this.Data.Sort((Recipe R1, Recipe R2) => (R1.Value - R2.Value));
                }
                else if (column.AspectName == "Name")
                {
                    // Names compare with the culture-aware string CompareTo.
                    this.Data.Sort((Recipe R1, Recipe R2) => (R1.Name.CompareTo(R2.Name)));
                }
                else if (column.AspectName == "EffectCount")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R1.EffectCount - R2.EffectCount));
                }
                else if (column.AspectName == "IngredientCount")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R1.IngredientCount - R2.IngredientCount));
                }
                else if (column.AspectName == "PotionCount")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R1.PotionCount - R2.PotionCount));
                }
                else if (column.AspectName == "TotalValue")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R1.TotalValue - R2.TotalValue));
                }
                else
                {
                    // An unknown column leaves the order unchanged and shows a message.
                    MessageBox.Show(String.Format("Cannot sort by \"{0}\" Column, try another one.", column.Text), "Not Implemented!");
                }
            }
            else if (order == SortOrder.Descending)
            {
                // Mirrors the ascending branch with each comparison's operands reversed.
                if (column.AspectName == "Favourite")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => ((R2.Favourite ? 1 : 0) - (R1.Favourite ? 1 : 0)));
                }
                else if (column.AspectName == "Value")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R2.Value - R1.Value));
                }
                else if (column.AspectName == "Name")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R2.Name.CompareTo(R1.Name)));
                }
                else if (column.AspectName == "EffectCount")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R2.EffectCount - R1.EffectCount));
                }
                else if (column.AspectName == "IngredientCount")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R2.IngredientCount - R1.IngredientCount));
                }
                else if (column.AspectName == "PotionCount")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R2.PotionCount - R1.PotionCount));
                }
                else if (column.AspectName == "TotalValue")
                {
                    this.Data.Sort((Recipe R1, Recipe R2) => (R2.TotalValue - R1.TotalValue));
                }
                else
                {
                    MessageBox.Show(String.Format("Cannot sort by \"{0}\" Column, try another one.", column.AspectName), "Not Implemented!");
                }
            }
        }

        public void UpdateObject(int index, object modelObject)
        {
            // Replaces the entry in whichever list Data returns, and a model that is not a Recipe
            // is stored as null.
            Data[index] = modelObject as Recipe;
        }
        #endregion
    }
}
