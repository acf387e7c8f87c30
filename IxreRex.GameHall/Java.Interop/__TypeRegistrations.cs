/*
 * Registers no packages, since both arrays are empty, and offers a name-to-Type lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{
			}, new global::System.Converter<string, Type>[]{
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Null when no mapping exists; otherwise Type.GetType resolves the name.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) {
				return null;
			}
			return Type.GetType (t);
		}
	}
}
