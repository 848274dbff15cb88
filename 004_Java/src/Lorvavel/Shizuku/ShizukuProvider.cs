/*
 * Exposes a Java content provider class to C# as a managed peer, and each member forwards its call
 * to that Java class over JNI. All Java method and field lookups go through the shared `_members`
 * cache, which is keyed by JNI names and signatures. The query, insert, update, delete and getType
 * overrides are sealed and call the Java implementation directly. `OnCreate` is the one member
 * wired for callbacks from Java, through `GetOnCreateHandler` and `n_OnCreate`. Arguments are
 * turned into JNI local references before each call, and those references are released in
 * `finally` blocks afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorvavel.Shizuku
{
	/// <summary>
	/// Maps this managed type to the existing Java class name; `DoNotGenerateAcw` means no Java
	/// wrapper class is produced for it.
	/// </summary>
	[Register ("lorvavel/shizuku/ShizukuProvider", DoNotGenerateAcw = true)]
	public class ShizukuProvider : Android.Content.ContentProvider
	{
		/// <summary>
		/// These constants are compile-time copies of the Java class's static string fields, so
		/// reading them makes no JNI call.
		/// </summary>
		[Register ("ACTION_BINDER_RECEIVED")]
		public const string ActionBinderReceived = "moe.shizuku.api.action.BINDER_RECEIVED";

		[Register ("MANAGER_APPLICATION_ID")]
		public const string ManagerApplicationId = "moe.shizuku.privileged.api";

		[Register ("METHOD_GET_BINDER")]
		public const string MethodGetBinder = "getBinder";

		[Register ("METHOD_SEND_BINDER")]
		public const string MethodSendBinder = "sendBinder";

		[Register ("PERMISSION")]
		public const string Permission = "moe.shizuku.manager.permission.API_V23";

		/// <summary>
		/// Caches the Java class handle and the method IDs for this peer type; every JNI call in
		/// the class resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/ShizukuProvider", typeof (ShizukuProvider));

		/// <summary>
		/// Holds the `OnCreate` callback delegate once it is built, so each later registration
		/// reuses the same instance.
		/// </summary>
		static Delegate cb_onCreate;

		/// <summary>
		/// Raw JNI handle of the Java class, for use by other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; `transfer` says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected ShizukuProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ShizukuProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This JNI constructor signature selects the no-argument Java constructor.
			const string signature = "()V";

			// A nonzero handle means a Java object already backs this instance (for example when
			// Java created it), so no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Casting to `object` makes this call `Object.GetType()` and not the `GetType(Uri)`
			// override declared below.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, ((object) this).GetType (), null);
			// Takes ownership of the new local reference; `FinishCreateInstance` must run after
			// the handle is set.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		[Register ("delete", "(Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)I", "")]
		public sealed override unsafe int Delete (Android.Net.Uri uri, string selection, string[] selectionArgs)
		{
			// Strings and arrays need fresh Java copies, which are freed in the `finally` block.
			IntPtr nativeSelection = JNIEnv.NewString (selection);
			IntPtr nativeSelectionArgs = JNIEnv.NewArray (selectionArgs);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((Java.Lang.Object) uri).Handle);
				args [1] = new JniArgumentValue (nativeSelection);
				args [2] = new JniArgumentValue (nativeSelectionArgs);
				// The nonvirtual call always runs the Java class's own `delete`.
				int result = _members.InstanceMethods.InvokeNonvirtualInt32Method ("delete.(Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)I", this, args);
				return result;
			} finally {
				JNIEnv.DeleteLocalRef (nativeSelection);
				if (selectionArgs != null) {
					// Copies any changes Java made to the array back into the caller's managed
					// array, then frees the Java array.
					JNIEnv.CopyArray (nativeSelectionArgs, selectionArgs);
					JNIEnv.DeleteLocalRef (nativeSelectionArgs);
				}
				// Keeps the managed wrappers reachable until the call returns, so their Java
				// handles stay valid.
				GC.KeepAlive (uri);
				GC.KeepAlive (selectionArgs);
			}
		}

		[Register ("disableAutomaticSuiInitialization", "()V", "")]
		public static unsafe void DisableAutomaticSuiInitialization ()
		{
			// Calls the Java static method; it takes no arguments.
			_members.StaticMethods.InvokeVoidMethod ("disableAutomaticSuiInitialization.()V", null);
		}

		[Register ("enableMultiProcessSupport", "(Z)V", "")]
		public static unsafe void EnableMultiProcessSupport (bool isProviderProcess)
		{
			// A single `stackalloc` slot carries the boolean argument.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (isProviderProcess);
			_members.StaticMethods.InvokeVoidMethod ("enableMultiProcessSupport.(Z)V", args);
		}

		[Register ("getType", "(Landroid/net/Uri;)Ljava/lang/String;", "")]
		public sealed override unsafe string GetType (Android.Net.Uri uri)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((Java.Lang.Object) uri).Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getType.(Landroid/net/Uri;)Ljava/lang/String;", this, args);
				// Converts the returned Java string and releases its local reference in the same
				// step.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (uri);
			}
		}

		[Register ("insert", "(Landroid/net/Uri;Landroid/content/ContentValues;)Landroid/net/Uri;", "")]
		public sealed override unsafe Android.Net.Uri Insert (Android.Net.Uri uri, Android.Content.ContentValues values)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((Java.Lang.Object) uri).Handle);
				args [1] = new JniArgumentValue (values == null ? IntPtr.Zero : ((Java.Lang.Object) values).Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("insert.(Landroid/net/Uri;Landroid/content/ContentValues;)Landroid/net/Uri;", this, args);
				// Wraps the returned Java `Uri` and takes ownership of its local reference.
				return Java.Lang.Object.GetObject<Android.Net.Uri> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (uri);
				GC.KeepAlive (values);
			}
		}

		static Delegate GetOnCreateHandler ()
		{
			// The delegate is created lazily on the first request and reused after that.
			if (cb_onCreate == null)
				cb_onCreate = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_OnCreate));
			return cb_onCreate;
		}

		static bool n_OnCreate (IntPtr jnienv, IntPtr nativeThis)
		{
			// Entry point for calls from Java: it finds the managed peer for `nativeThis` without
			// taking ownership of that reference.
			ShizukuProvider provider = Java.Lang.Object.GetObject<ShizukuProvider> (jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the managed virtual method, so a C# subclass's override runs.
			return provider.OnCreate ();
		}

		[Register ("onCreate", "()Z", "GetOnCreateHandler")]
		public override unsafe bool OnCreate ()
		{
			// Calls the Java `onCreate` virtually and returns its boolean result.
			bool result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onCreate.()Z", this, null);
			return result;
		}

		[Register ("query", "(Landroid/net/Uri;[Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Landroid/database/Cursor;", "")]
		public sealed override unsafe Android.Database.ICursor Query (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			// Builds a Java copy of each string and array argument; all four copies are released
			// in `finally`.
			IntPtr nativeProjection = JNIEnv.NewArray (projection);
			IntPtr nativeSelection = JNIEnv.NewString (selection);
			IntPtr nativeSelectionArgs = JNIEnv.NewArray (selectionArgs);
			IntPtr nativeSortOrder = JNIEnv.NewString (sortOrder);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [5];
				args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((Java.Lang.Object) uri).Handle);
				args [1] = new JniArgumentValue (nativeProjection);
				args [2] = new JniArgumentValue (nativeSelection);
				args [3] = new JniArgumentValue (nativeSelectionArgs);
				args [4] = new JniArgumentValue (nativeSortOrder);
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("query.(Landroid/net/Uri;[Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Landroid/database/Cursor;", this, args);
				return Java.Lang.Object.GetObject<Android.Database.ICursor> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Arrays are copied back before release, so any change Java makes to them shows up
				// in the caller's arrays.
				if (projection != null) {
					JNIEnv.CopyArray (nativeProjection, projection);
					JNIEnv.DeleteLocalRef (nativeProjection);
				}
				JNIEnv.DeleteLocalRef (nativeSelection);
				if (selectionArgs != null) {
					JNIEnv.CopyArray (nativeSelectionArgs, selectionArgs);
					JNIEnv.DeleteLocalRef (nativeSelectionArgs);
				}
				JNIEnv.DeleteLocalRef (nativeSortOrder);
				GC.KeepAlive (uri);
				GC.KeepAlive (projection);
				GC.KeepAlive (selectionArgs);
			}
		}

		[Register ("requestBinderForNonProviderProcess", "(Landroid/content/Context;)V", "")]
		public static unsafe void RequestBinderForNonProviderProcess (Android.Content.Context context)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference.
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("requestBinderForNonProviderProcess.(Landroid/content/Context;)V", args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		[Register ("setIsProviderProcess", "(Z)V", "")]
		public static unsafe void SetIsProviderProcess (bool isProviderProcess)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (isProviderProcess);
			// Forwards the flag to the Java static method unchanged.
			_members.StaticMethods.InvokeVoidMethod ("setIsProviderProcess.(Z)V", args);
		}

		[Register ("update", "(Landroid/net/Uri;Landroid/content/ContentValues;Ljava/lang/String;[Ljava/lang/String;)I", "")]
		public sealed override unsafe int Update (Android.Net.Uri uri, Android.Content.ContentValues values, string selection, string[] selectionArgs)
		{
			// Follows the same argument conversion and cleanup as `Delete`, with `values` passed
			// by handle and kept alive.
			IntPtr nativeSelection = JNIEnv.NewString (selection);
			IntPtr nativeSelectionArgs = JNIEnv.NewArray (selectionArgs);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((Java.Lang.Object) uri).Handle);
				args [1] = new JniArgumentValue (values == null ? IntPtr.Zero : ((Java.Lang.Object) values).Handle);
				args [2] = new JniArgumentValue (nativeSelection);
				args [3] = new JniArgumentValue (nativeSelectionArgs);
				int result = _members.InstanceMethods.InvokeNonvirtualInt32Method ("update.(Landroid/net/Uri;Landroid/content/ContentValues;Ljava/lang/String;[Ljava/lang/String;)I", this, args);
				return result;
			} finally {
				JNIEnv.DeleteLocalRef (nativeSelection);
				if (selectionArgs != null) {
					JNIEnv.CopyArray (nativeSelectionArgs, selectionArgs);
					JNIEnv.DeleteLocalRef (nativeSelectionArgs);
				}
				GC.KeepAlive (uri);
				GC.KeepAlive (values);
				GC.KeepAlive (selectionArgs);
			}
		}
	}
}
