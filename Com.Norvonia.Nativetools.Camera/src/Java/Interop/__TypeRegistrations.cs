/*
 * Hands TypeManager this build's Java package-to-managed type mappings, here none because both
 * arrays are empty. Lookup turns a Java type name into a managed Type, or returns null when no
 * mapping exists.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[] {
				},
				new Converter<string, Type>[] {
				}
			);
		}

		static Type? Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A missing mapping ends the lookup here, so Type.GetType is never asked to resolve a
			// null name.
			if (type == null)
				return null;
			return Type.GetType (type);
		}
	}
}
