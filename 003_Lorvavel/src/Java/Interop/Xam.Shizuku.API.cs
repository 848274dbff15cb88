/*
 * Registers Java package-to-type mappings with TypeManager, here with no entries, and declares
 * delegate types whose signatures begin with a JNI environment pointer and a class pointer.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// Both arrays are empty, so the call registers no package names and no converters.
			TypeManager.RegisterPackages (
					new string[] {
					},
					new Converter<string, Type>[] {
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// A null mapping returns null at once; otherwise Type.GetType resolves the name, and
			// it also yields null when no type loads.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) return null; else return global::System.Type.GetType (t);
		}
	}
}

/// <summary>
/// Each delegate below shares the leading jnienv and klass parameters, then takes its own int,
/// long, bool or IntPtr arguments.
/// </summary>
internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate bool _JniMarshal_PPILLI_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, int p3);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate bool _JniMarshal_PPJL_Z (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
