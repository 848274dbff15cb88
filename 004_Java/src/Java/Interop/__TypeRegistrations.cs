using System;

namespace Java.Interop
{
	partial class __TypeRegistrations
	{
		public static void RegisterPackages ()
		{
			// Registers no packages; the name and converter arrays are both empty.
			TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [0]);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java type gives null.
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}
	}
}
