using System;
using System.Linq;
using System.Reflection;

namespace NorvoNia.Specials.Extensions
{
    public static class Reflection
    {
        public static T GetAttribute<T>(this PropertyInfo This) where T : Attribute
        {
            return This?.GetCustomAttributes(typeof(T), true).OfType<T>().FirstOrDefault();
        }
    }
}
