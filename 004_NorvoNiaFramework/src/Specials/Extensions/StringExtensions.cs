using System;
using System.Collections.Generic;
using System.Linq;

namespace NorvoNia.Specials.Extensions
{
    public static class StringExtensions
    {
        public static bool HasContent(this string This)
        {
            return !string.IsNullOrWhiteSpace(This);
        }

        /// <summary>
        /// "a, b,,c" => [a, b, c]
        /// </summary>
        public static List<string> TagsToList(this string This, string separator)
        {
            if (string.IsNullOrEmpty(This)) return new List<string>();
            return This.Split(new[] {separator}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }
    }
}
