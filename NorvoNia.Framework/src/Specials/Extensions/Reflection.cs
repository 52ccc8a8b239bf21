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

        static PropertyInfo FindProperty(object obj, string name)
        {
            return obj?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0);
        }

        /// <summary>
        /// The value of the public property of that name, or null when the object is null or has no
        /// such readable property
        /// </summary>
        public static dynamic GetPropertyValueFor(this object This, string name)
        {
            var property = FindProperty(This, name);
            if (property == null || !property.CanRead) return null;
            return property.GetValue(This);
        }

        /// <summary>
        /// Sets the public property of that name; false when there is none, it is read-only or the
        /// value does not fit
        /// </summary>
        public static bool TrySetPropertyValue(this object This, string name, object value)
        {
            var property = FindProperty(This, name);
            if (property == null || !property.CanWrite) return false;
            try
            {
                property.SetValue(This, value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Calls the public method of that name taking these arguments; false when there is none
        /// or it throws
        /// </summary>
        public static bool TryInvokeMethod(this object This, string name, params object[] args)
        {
            if (This == null) return false;
            args = args ?? new object[0];
            var method = This.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length
                    && x.GetParameters().Select((p, i) => args[i] == null
                        ? !p.ParameterType.IsValueType
                        : p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            if (method == null) return false;
            try
            {
                method.Invoke(This, args);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
