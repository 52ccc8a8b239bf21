/*
 * Counts the items of a non-generic sequence, treating null as empty.
 */
using System.Collections;

namespace NorvoNia.Specials.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Number of items of any sequence; null gives 0
        /// </summary>
        public static int GetCount(this IEnumerable This)
        {
            if (This == null) return 0;
            // An ICollection answers from Count without enumerating; any other sequence is walked
            // once to its end.
            if (This is ICollection collection) return collection.Count;
            var count = 0;
            var enumerator = This.GetEnumerator();
            while (enumerator.MoveNext()) count++;
            return count;
        }
    }
}
