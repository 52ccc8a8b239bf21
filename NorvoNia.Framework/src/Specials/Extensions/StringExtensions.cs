using System;
using System.Collections.Generic;
using System.Globalization;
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

        public static bool HasNoContent(this string This)
        {
            return !This.HasContent();
        }

        /// <summary>
        /// "35,50" => [35, 50]; tags that are not integers are skipped
        /// </summary>
        public static List<int> TagsToIntList(this string This, string separator)
        {
            var ret = new List<int>();
            foreach (var tag in This.TagsToList(separator))
            {
                if (int.TryParse(tag, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
                    ret.Add(value);
            }
            return ret;
        }

        /// <summary>
        /// [a, b] => "a,b"
        /// </summary>
        public static string ToTags(this List<string> This, string separator)
        {
            if (This == null) return "";
            return string.Join(separator, This);
        }

        /// <summary>
        /// Invariant culture, "." as the decimal point; null, empty or not a number gives 0
        /// </summary>
        public static double ToDouble(this string This)
        {
            if (double.TryParse(This, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                return value;
            return 0;
        }

        /// <summary>
        /// The first count characters, or all of a shorter string; null gives ""
        /// </summary>
        public static string Left(this string This, int count)
        {
            if (string.IsNullOrEmpty(This) || count <= 0) return "";
            return count >= This.Length ? This : This.Substring(0, count);
        }

        /// <summary>
        /// The last count characters, or all of a shorter string; null gives ""
        /// </summary>
        public static string Right(this string This, int count)
        {
            if (string.IsNullOrEmpty(This) || count <= 0) return "";
            return count >= This.Length ? This : This.Substring(This.Length - count);
        }

        /// <summary>
        /// Upper-cases the first letter of the text and of each part that follows the separator,
        /// leaving the other letters as they are: "русский (россия)" with " " gives "Русский (россия)"
        /// </summary>
        public static string ToTitleCase(this string This, string separator)
        {
            if (string.IsNullOrEmpty(This) || string.IsNullOrEmpty(separator)) return This;
            var parts = This.Split(new[] {separator}, StringSplitOptions.None)
                .Select(x => x.Length > 0 ? char.ToUpper(x[0]) + x.Substring(1) : x);
            return string.Join(separator, parts);
        }

        /// <summary>
        /// Appends the line after the text on a new line; a null or empty side is left out, so
        /// null.InsertAtNewLine("a") gives "a" and "a".InsertAtNewLine(null) gives "a"
        /// </summary>
        public static string InsertAtNewLine(this string This, string line)
        {
            if (string.IsNullOrEmpty(line)) return This;
            if (string.IsNullOrEmpty(This)) return line;
            return This + "\n" + line;
        }
    }
}
