/*
 * Flattens a tree lazily: descendants of each item come before the items themselves, and the
 * source items come last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorvoNia.Forms.Extensions
{
    public static class LinqExtensions
    {
        public static IEnumerable<T> FindAllDescendants<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> map)
        {
            return source.SelectMany(x => map(x).FindAllDescendants(map)).Concat(source);
        }

    }
}
