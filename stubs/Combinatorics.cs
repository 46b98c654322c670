// Stand-in for the Combinatorics library (Combinatorics.Collections), which no package registry here
// serves. Only what ReAlchemy calls: every k-combination of a list, written from those callers.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Combinatorics.Collections
{
    /// <summary>
    /// Every combination of lowerIndex items from values, in the values' order; each is a List.
    /// For A, B, C taken two at a time: AB, AC, BC.
    /// </summary>
    public class Combinations<T> : IEnumerable<IList<T>>
    {
        private readonly List<T> values;
        private readonly int size;

        public Combinations(IList<T> values, int lowerIndex)
        {
            this.values = new List<T>(values);
            size = lowerIndex;
        }

        public IEnumerator<IList<T>> GetEnumerator()
        {
            if (size < 1 || size > values.Count)
                yield break;
            int[] picked = Enumerable.Range(0, size).ToArray();
            while (true)
            {
                yield return picked.Select(i => values[i]).ToList();
                // The rightmost index that can still move on moves one step; the ones after it follow.
                int pos = size - 1;
                while (pos >= 0 && picked[pos] == values.Count - size + pos)
                    pos--;
                if (pos < 0)
                    yield break;
                picked[pos]++;
                for (int i = pos + 1; i < size; i++)
                    picked[i] = picked[i - 1] + 1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
