using Newtonsoft.Json;

namespace NorvoNia.Specials.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// A new T holding the values of the object's members of the same names, through a JSON
        /// round trip, e.g. a base-class object into its subclass; null gives default(T)
        /// </summary>
        public static T ConvertTo<T>(this object This)
        {
            if (This == null) return default(T);
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(This));
        }
    }
}
