/*
 * Deep-copies a sequence through a JSON round trip; null stays null, and only members that
 * Newtonsoft serializes carry over.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorvoNia.Common.Extensions
{
    public static class CloneExtensions
    {
        public static IEnumerable<T> Clone<T>(this IEnumerable<T> source)
        {
            if (source == null) return default(IEnumerable<T>);
            var v = JsonConvert.SerializeObject(source);
            // Newtonsoft builds a List<T> for this interface type.
            return JsonConvert.DeserializeObject<IEnumerable<T>>(v);
        }
    }
}
