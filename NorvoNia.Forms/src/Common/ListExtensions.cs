/*
 * Joins a list's items into one string, separated by a CRLF between each pair of items, so items
 * a, b and c give a CRLF b CRLF c.
 */
using System;
using System.Collections.Generic;

namespace NorvoNia.Common
{
    public static class ListExtensions
    {
        public static string AsString<T>(this List<T> source)
        {
            string result = "";
            try
            {
                int cc = 0;
                foreach (var item in source)
                {
                    // The count lets the last item skip the separator; an empty or null list
                    // returns an empty string.
                    cc++;
                    result += item.ToString();
                    if (cc < source.Count)
                        result += "\r\n";
                }
            }
            catch (Exception e) when (source == null)
            {
            }
            return result;
        }
    }
}
