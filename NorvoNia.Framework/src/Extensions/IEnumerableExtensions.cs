/*
 * Extension helpers for finding items by id or key, adding an item only when its key is new, and
 * setting, reading or counting selection flags. Lookups scan the sequence linearly and return the
 * first match or null. The selection setters change the flags on the items in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoNia.Framework.Abstractions;

namespace NorvoNia.Framework.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Scans the whole collection on each call, so adding n items this way costs O(n²); an item
        /// whose Key equals an existing one is skipped without notice.
        /// </summary>
        public static void AddIfNotExists<T>(this ICollection<T> list, T add) where T : IHasKey
        {
            if (list.All(x => x.Key != add.Key)) list.Add(add);
        }

        /// <summary>
        /// For a List&lt;T&gt; argument this overload is chosen over the ICollection one; the check
        /// it runs is the same.
        /// </summary>
        public static void AddIfNotExists<T>(this List<T> list, T add) where T : IHasKey
        {
            if (list.All(x => x.Key != add.Key)) list.Add(add);
        }

        public static T FindById<T>(this IEnumerable<T> source, string id)
            where T : class, IHasStringId
        {
            return source.FirstOrDefault(x => x.Id == id);
        }

        public static T FindById<T>(this IEnumerable<T> source, int id)
            where T : class, IHasIntId
        {
            return source.FirstOrDefault(x => x.Id == id);
        }

        public static T FindByKey<T>(this IEnumerable<T> source, string key)
            where T : class, IHasKey
        {
            return source.FirstOrDefault(x => x.Key == key);
        }

        public static void ResetSelection(this IEnumerable<ICanBeSelected> source)
        {
            foreach (var item in source) item.Selected = false;
        }

        public static void ResetSelection(this IEnumerable<ISelectableOption> source)
        {
            foreach (var item in source) item.Selected = false;
        }
        /// <summary>
        /// Only the first option with the id is selected, and other options are left as they are;
        /// it returns false and changes nothing when none matches.
        /// </summary>
        public static bool SelectById(this IEnumerable<ISelectableOption> source, string id)
        {
            var option = source.FirstOrDefault(x => x.Id == id);
            if (option == null) return false;
            option.Selected = true;
            return true;
        }

        public static T Selected<T>(this IEnumerable<T> source) where T : class, ISelectableOption
        {
            return source.FirstOrDefault(x => x.Selected);
        }


        public static IEnumerable<T> SelectedMany<T>(this IEnumerable<T> source, int id) where T : class, ISelectableOption
        {
            return source.Where(x => x.Selected);
        }

        public static void Select<T>(this IEnumerable<T> source, string id) where T : class, ISelectableOption
        {
            // Every flag is written, so the item with the id ends selected and all others are
            // cleared; items sharing that id all end selected.
            foreach (var item in source) item.Selected = item.Id == id;
        }

        public static void Select<T>(this IEnumerable<T> source, IEnumerable<string> ids)
            where T : class, ISelectableOption
        {
            // A null ids list leaves the selection untouched, while an empty one clears it; ids is
            // searched once for each item.
            if (ids == null) return;
            foreach (var item in source) item.Selected = ids.Contains(item.Id);
        }


        public static int TotalSelected(this IEnumerable<ICanBeSelected> This)
        {
            return This.Count(x => x.Selected);
        }
    }
}
