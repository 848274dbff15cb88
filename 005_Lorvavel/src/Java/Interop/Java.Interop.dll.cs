/*
 * Registers an empty set of Java package mappings with the type manager, and resolves Java type
 * names to managed types through a mapping table.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new string[]{}, new global::System.Converter<string, global::System.Type>[]{});
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t is null) return null;
			return global::System.Type.GetType (t);
		}
	}
}
