/*
 * Reads and writes multi-language text stored in one string. GetLocalization picks a segment by
 * language, SetLocalization replaces or appends one, GetLocalizations splits the segments and
 * RemoveLocalizionTag strips a leading tag. Segments are found by Contains, not by their position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorvoNia.Framework.Extensions
{
    /*
     * Work with localized strings
     * [appoListLine] = tag line break
     * [appoLang-all] = tag for all language. should be predefined
     *
     *
     * input [appoLang-all]your decorated text[appoListLine][appoLang-de]deutscher decorated text
     */
    public static class LocalizationExtensions
    {
        public static string GetLocalization(this string input, string lang, bool returnDefaultIfEmpty = false)
        {
            if (string.IsNullOrEmpty(input)) return "";
            if (!input.IsLocalized()) return input;

            // The code is lowercased before the tag is built, so stored tags must be lowercase to
            // match.
            lang = lang.ToLower();

            var splitter = new[] {"[appoListLine]"};
            var lines = input.Split(splitter, StringSplitOptions.RemoveEmptyEntries).ToList();

            var seek = "[appoLang-" + lang + "]";
            // Replace removes every occurrence of the tag, not only the prefix. The result is null
            // when no segment matches.
            var line = lines.FirstOrDefault(x => x.Contains(seek))?.Replace(seek, "");

            // Also taken when the matched segment is empty. Example:
            // "[appoLang-all]Hi[appoListLine][appoLang-de]Hallo" with "fr" gives "Hi", the first
            // segment minus its tag.
            if (string.IsNullOrEmpty(line) && returnDefaultIfEmpty)
            {
                line = lines.FirstOrDefault(x => string.IsNullOrEmpty(x) == false);
                if (line == null) return "";
                if (!line.Contains("[appoLang")) return line;
                var trimmed = line.Trim();
                return trimmed.Substring(trimmed.IndexOf(']', trimmed.IndexOf("[appoLang", StringComparison.Ordinal)) + 1);
            }

            return line;
        }

        public static string SetLocalization(this string input, string lang, string value)
        {
            if (input == null)
                input = "";
            lang = lang.ToLower();

            var splitter = new[] {"[appoListLine]"};
            var lines = input.Split(splitter, StringSplitOptions.RemoveEmptyEntries).ToList();

            var seek = "[appoLang-" + lang + "]";
            var line = lines.FirstOrDefault(x => x.Contains(seek));

            if (!string.IsNullOrEmpty(line))
            {
                var idx = lines.IndexOf(line);
                // The whole segment is rewritten, so any text before the tag is dropped.
                lines[idx] = seek + value;
            }
            else
                lines.Add(seek + value);

            return string.Join("[appoListLine]", lines);
        }

        public static List<string> GetLocalizations(this string input)
        {
            var res = new List<string>();
            // Null gives an empty list. RemoveEmptyEntries drops empty segments.
            if (input == null) return res;

            var splitter = new[] {"[appoListLine]"};
            return input.Split(splitter, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public static bool IsLocalized(this string input)
        {
            // The input must not be null. GetLocalization checks for null or empty before calling
            // this.
            return input.Contains("[appoLang");
        }

        public static string RemoveLocalizionTag(this string input)
        {
            if (input == null) return null;

            if (!input.Contains("[appoLang")) return input;

            var trimmed = input.Trim();
            // The text is trimmed, then only what follows the first ']' after the first language
            // tag is kept.
            return trimmed.Substring(trimmed.IndexOf(']', trimmed.IndexOf("[appoLang", StringComparison.Ordinal)) + 1);
        }
    }
}
