using System.Collections.Generic;

namespace Core.Utils
{
    public class Combinations
    {
        /// <summary>
        /// Every ordering of the items, the given order first.
        /// </summary>
        public List<int[]> GetPer(int[] items)
        {
            List<int[]> orderings = new List<int[]>();
            AddOrderings((int[])items.Clone(), 0, orderings);
            return orderings;
        }

        /// <summary>
        /// Adds every ordering of the items from start on, each item in turn swapped to start.
        /// </summary>
        private void AddOrderings(int[] items, int start, List<int[]> orderings)
        {
            if (start >= items.Length - 1)
            {
                orderings.Add((int[])items.Clone());
                return;
            }
            for (int i = start; i < items.Length; i++)
            {
                Swap(items, start, i);
                AddOrderings(items, start + 1, orderings);
                Swap(items, start, i);
            }
        }

        private static void Swap(int[] items, int a, int b)
        {
            int item = items[a];
            items[a] = items[b];
            items[b] = item;
        }
    }
}
