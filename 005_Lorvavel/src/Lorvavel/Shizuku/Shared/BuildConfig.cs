/*
 * Exposes a Java class's build constants as C# constants and wraps that class as a managed Java
 * peer. Because they are const, the values are copied into any code that uses them, so callers see
 * a change only after they are rebuilt. One static member table, keyed by the JNI class name,
 * feeds the class handle, the peer-type overrides and the two-step creation in the parameterless
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorvavel.Shizuku.Shared {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorvavel.shizuku.shared']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("lorvavel/shizuku/shared/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku.shared']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku.shared']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku.shared']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "lorvavel.shizuku.shared";

		/// <summary>
		/// Looked up through the shared member table on each access, and ThresholdClass returns
		/// this same handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the JNI name lorvavel/shizuku/shared/BuildConfig to this managed type, and every
		/// peer member below reads from this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/shared/BuildConfig", typeof (BuildConfig));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new one, and transfer sets
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorvavel.shizuku.shared']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so this wrapper is never given a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passes the runtime type to the start step and adopts the returned local
				// reference with SetHandle. Only then does it finish, because FinishCreateInstance
				// works on this instance's handle, so SetHandle must stay between the two calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

	}
}
