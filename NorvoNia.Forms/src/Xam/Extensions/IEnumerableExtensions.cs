/*
 * Deep-copies a sequence by serializing it to JSON and back. Members that Json.NET skips are lost,
 * and null stays null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NorvoNia.Xam.Extensions
{
    public static class IEnumerableExtensions
    {
        public static IEnumerable<T> Clone<T>(this IEnumerable<T> source)
        {
            if (source == null)
                return null;
            return JsonConvert.DeserializeObject<IEnumerable<T>>(JsonConvert.SerializeObject(source));
        }
    }
}
