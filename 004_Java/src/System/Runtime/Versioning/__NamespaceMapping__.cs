/*
 * Declares a platform-support marker attribute for this assembly and the JNI callback delegate
 * signatures used by the bindings.
 */
using System;

namespace System.Runtime.Versioning
{
	/// <summary>
	/// Because of `Conditional("NEVER")`, uses of this attribute are left out of the build unless
	/// that symbol is defined; the constructor ignores its argument.
	/// </summary>
	[System.Diagnostics.Conditional ("NEVER")]
	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : Attribute
	{
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}

/// <summary>
/// Signature for JNI callbacks that take the environment and a Java object pointer and return an
/// int, as `n_DescribeContents` does.
/// </summary>
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Boolean-returning form, used by `n_OnCreate`.
/// </summary>
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
