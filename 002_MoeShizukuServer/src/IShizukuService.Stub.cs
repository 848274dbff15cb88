/*
 * Binds the Java class moe/shizuku/server/IShizukuService$Stub to a managed abstract Binder
 * subclass, so .NET code can implement the service and also use the stub's static helpers. Calls
 * run in two directions. Outgoing members (the constructor, DefaultImpl, AsBinder, AsInterface,
 * OnTransact, SetDefaultImpl) pack their arguments into JniArgumentValue slots and invoke the Java
 * method through the shared _members table. Incoming Java calls land in static n_* methods, which
 * turn JNI handles into managed objects, call the abstract or virtual member and convert its
 * result back to a JNI value. The runtime reaches each n_* method through the Get…Handler named in
 * a Register attribute, which creates the delegate once and caches it in a static cb_* field.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Moe.Shizuku.Server
{
	// Metadata.xml XPath class reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']
	[global::Android.Runtime.Register("moe/shizuku/server/IShizukuService$Stub", DoNotGenerateAcw=true)]
	public abstract class ShizukuServiceStub : global::Android.OS.Binder, global::Moe.Shizuku.Server.IShizukuService
	{
		/// <summary>
		/// Hides the Binder base member so code in this class gets the JNI class handle for the
		/// Stub class itself, taken from the peer type that _members resolved by name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members makes base-class JNI helpers resolve method IDs against the Stub
		/// class rather than the plain Binder class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class against which non-virtual calls are made when a managed subclass, rather
		/// than this exact type, is the instance's type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass: a runtime type equal to this managed type gets ordinary
		/// virtual dispatch, and any other type (a subclass) is treated as a possible override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ShizukuServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']/constructor[@name='IShizukuService.Stub' and count(parameter)=0]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ShizukuServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set by the time this body runs, when the Java side created
			// the object first and is now activating its managed peer; creating a second Java
			// object would detach the two.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than the Stub type lets a managed subclass get an
				// instance of its own Java class, so Java-side calls on that object route back to
				// the subclass's overrides.
				var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to this wrapper, which takes
				// ownership of it, so the caller must not delete it.
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above; only after
				// this step is the Java object fully initialised.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']/method[@name='getDefaultImpl' and count(parameter)=0]
		public static unsafe global::Moe.Shizuku.Server.IShizukuService DefaultImpl {
			// Reads the Java static default implementation; a null Java result comes back as null,
			// and any other result is wrapped as IShizukuService with the local reference handed
			// to the wrapper.
			[global::Android.Runtime.Register ("getDefaultImpl", "()Lmoe/shizuku/server/IShizukuService;", "")]
			get {
				const string __id = "getDefaultImpl.()Lmoe/shizuku/server/IShizukuService;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached marshaling delegate for asBinder; it stays null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of AsBinder's Register
		/// attribute when it binds the native method for a Java subclass. The delegate is built
		/// once and reused, so every binding shares one wrapper. JNINativeWrapper.CreateDelegate
		/// wraps n_AsBinder so that a managed exception is handed to the Java side instead of
		/// escaping through the native frame.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point for Java calls to asBinder on a managed subclass instance. native__this is
		/// mapped back to the existing managed peer with DoNotTransfer, because the JNI caller
		/// still owns that reference.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IBinder returned by the managed override is converted to a new local reference
			// that Java takes over as the return value.
			return JNIEnv.ToLocalJniHandle( __this.AsBinder ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']/method[@name='asBinder' and count(parameter)=0]
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The id string is the Java method name and its JNI signature, here no arguments
			// returning android.os.IBinder; _members uses it to look up and cache the method ID.
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				// InvokeVirtualObjectMethod dispatches virtually only when the instance's managed
				// type is this bound type, and otherwise calls the Stub's Java method
				// non-virtually, so a managed override that calls base reaches the Java code
				// instead of looping back through n_AsBinder.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lmoe/shizuku/server/IShizukuService;", "")]
		public static unsafe global::Moe.Shizuku.Server.IShizukuService AsInterface (global::Android.OS.IBinder obj)
		{
			// Static wrapper over Java's asInterface: takes a binder and returns the
			// IShizukuService view of it, as computed on the Java side.
			const string __id = "asInterface.(Landroid/os/IBinder;)Lmoe/shizuku/server/IShizukuService;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is sent to Java as a null reference (IntPtr.Zero); any other value
				// must be a Java.Lang.Object so its handle can be read.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper of obj alive until the JNI call returns, so its handle
				// cannot be released by a finalizer while Java is still reading it.
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cached delegate for onTransact; the field name carries the JNI signature (int, Parcel,
		/// Parcel, int) so overloads cannot clash.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate only once; _JniMarshal_PPILLI_Z reads as two pointers (env, this),
		/// int, two references, int, returning a boolean, matching the Register signature
		/// (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Receives each onTransact that Java dispatches to a managed subclass. code and flags are
		/// primitives and need no conversion, while both Parcels are wrapped without taking over
		/// their references.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual OnTransact; if a subclass does not override it, this comes back
			// out to the Java onTransact through the non-virtual path described at AsBinder.
			bool __ret = __this.OnTransact (code, data, reply, flags);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int code, global::Android.OS.Parcel data, global::Android.OS.Parcel reply, int flags)
		{
			// Signature for onTransact(int, Parcel, Parcel, int) returning boolean, matching the
			// four argument slots filled below in that order.
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (code);
				// Null Parcels are sent as null references; the slot order must match the
				// signature, so data must stay in slot 1 and reply in slot 2.
				__args [1] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [2] = new JniArgumentValue (reply == null ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				__args [3] = new JniArgumentValue (flags);
				// The Java boolean result is returned unchanged; it is the value Binder uses to
				// say whether the transaction code was handled.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both Parcel wrappers are held alive until the JNI call has finished reading
				// their handles.
				GC.KeepAlive (data);
				GC.KeepAlive (reply);
			}
		}

		// Metadata.xml XPath method reference: /api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Stub']/method[@name='setDefaultImpl' and count(parameter)=1 and parameter[1][@type='moe.shizuku.server.IShizukuService']]
		[global::Android.Runtime.Register ("setDefaultImpl", "(Lmoe/shizuku/server/IShizukuService;)Z", "")]
		public static unsafe bool SetDefaultImpl (global::Moe.Shizuku.Server.IShizukuService impl)
		{
			// Static call to Java setDefaultImpl; a null impl is passed as a null reference, and
			// the boolean Java returns is passed through unchanged.
			const string __id = "setDefaultImpl.(Lmoe/shizuku/server/IShizukuService;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (impl == null ? IntPtr.Zero : ((global::Java.Lang.Object) impl).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (impl);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addUserService.
		/// </summary>
		static Delegate cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetAddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler ()
		{
			if (cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == null)
				cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_AddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_);
			return cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Unwraps the connection and the Bundle as managed peers without owning their references,
		/// then returns the int that the managed AddUserService produces.
		/// </summary>
		static int n_AddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuServiceConnection p0 = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddUserService (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for attachApplication; _JniMarshal_PPLL_V means env, this and two
		/// references, returning void.
		/// </summary>
		static Delegate cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_Handler ()
		{
			if (cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ == null)
				cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_);
			return cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_;
		}

		static void n_AttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuApplication p0 = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; DoNotTransfer leaves the JNI
			// reference to the caller, so nothing here deletes it.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AttachApplication (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for attachUserService; it shares the PPLL_V delegate shape with
		/// attachApplication because both take two references and return nothing.
		/// </summary>
		static Delegate cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetAttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_Handler ()
		{
			if (cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ == null)
				cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_);
			return cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the IBinder and Bundle arguments as managed objects and forwards them to
		/// AttachUserService; nothing is returned to Java.
		/// </summary>
		static void n_AttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AttachUserService (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for checkPermission, shaped PPL_I: one reference in and an int out.
		/// </summary>
		static Delegate cb_checkPermission_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckPermission_Ljava_lang_String_Handler ()
		{
			if (cb_checkPermission_Ljava_lang_String_ == null)
				cb_checkPermission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CheckPermission_Ljava_lang_String_);
			return cb_checkPermission_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the permission string and returns the int result of CheckPermission to Java as
		/// is.
		/// </summary>
		static int n_CheckPermission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CheckPermission (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for checkSelfPermission, which takes no arguments and returns a boolean.
		/// </summary>
		static Delegate cb_checkSelfPermission;
#pragma warning disable 0169
		static Delegate GetCheckSelfPermissionHandler ()
		{
			if (cb_checkSelfPermission == null)
				cb_checkSelfPermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckSelfPermission);
			return cb_checkSelfPermission;
		}

		/// <summary>
		/// Maps the Java object to its managed peer and returns CheckSelfPermission's boolean
		/// directly, since booleans need no conversion.
		/// </summary>
		static bool n_CheckSelfPermission (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckSelfPermission ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for dispatchPackageChanged, taking one Intent reference.
		/// </summary>
		static Delegate cb_dispatchPackageChanged_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetDispatchPackageChanged_Landroid_content_Intent_Handler ()
		{
			if (cb_dispatchPackageChanged_Landroid_content_Intent_ == null)
				cb_dispatchPackageChanged_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DispatchPackageChanged_Landroid_content_Intent_);
			return cb_dispatchPackageChanged_Landroid_content_Intent_;
		}

		/// <summary>
		/// Wraps the Intent without owning it and hands it to DispatchPackageChanged.
		/// </summary>
		static void n_DispatchPackageChanged_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DispatchPackageChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for dispatchPermissionConfirmationResult; PPIIIL_V is three ints and one
		/// reference, returning void, in the same order as the Java signature
		/// (IIILandroid/os/Bundle;)V.
		/// </summary>
		static Delegate cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetDispatchPermissionConfirmationResult_IIILandroid_os_Bundle_Handler ()
		{
			if (cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ == null)
				cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_V) n_DispatchPermissionConfirmationResult_IIILandroid_os_Bundle_);
			return cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_;
		}

		/// <summary>
		/// The three int arguments pass straight through; only the Bundle in the fourth position
		/// needs wrapping.
		/// </summary>
		static void n_DispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p3 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.DispatchPermissionConfirmationResult (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for exit, with no arguments and no result.
		/// </summary>
		static Delegate cb_exit;
#pragma warning disable 0169
		static Delegate GetExitHandler ()
		{
			if (cb_exit == null)
				cb_exit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Exit);
			return cb_exit;
		}

		/// <summary>
		/// Forwards Java's exit call to the managed Exit override.
		/// </summary>
		static void n_Exit (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Exit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getFlagsForUid, shaped PPII_I: two ints in and an int out.
		/// </summary>
		static Delegate cb_getFlagsForUid_II;
#pragma warning disable 0169
		static Delegate GetGetFlagsForUid_IIHandler ()
		{
			if (cb_getFlagsForUid_II == null)
				cb_getFlagsForUid_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetFlagsForUid_II);
			return cb_getFlagsForUid_II;
		}

		/// <summary>
		/// Both ints and the int result cross JNI unchanged, so only the receiver needs mapping.
		/// </summary>
		static int n_GetFlagsForUid_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFlagsForUid (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getSystemProperty, which takes two strings and returns a string.
		/// </summary>
		static Delegate cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both Java strings into managed strings before calling GetSystemProperty.
		/// </summary>
		static IntPtr n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new Java string reference that becomes the
			// method's return value.
			IntPtr __ret = JNIEnv.NewString (__this.GetSystemProperty (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for isHidden, shaped PPI_Z: one int in and a boolean out.
		/// </summary>
		static Delegate cb_isHidden_I;
#pragma warning disable 0169
		static Delegate GetIsHidden_IHandler ()
		{
			if (cb_isHidden_I == null)
				cb_isHidden_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsHidden_I);
			return cb_isHidden_I;
		}

		/// <summary>
		/// Passes the int through and returns IsHidden's boolean to Java.
		/// </summary>
		static bool n_IsHidden_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHidden (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for newProcess, shaped PPLLL_L: two string arrays and a string in, an
		/// object reference out.
		/// </summary>
		static Delegate cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetNewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ == null)
				cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_NewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_);
			return cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each Java String[] is copied into a new managed string[] before the call, so the managed
		/// implementation works on copies and not on the Java arrays.
		/// </summary>
		static IntPtr n_NewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The IRemoteProcess returned by NewProcess is converted to a local reference that
			// Java takes over.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewProcess (p0, p1, p2));
			// Copies any changes the implementation made to the managed arrays back into the
			// caller's Java arrays; a null array has nothing to copy back, so it is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for removeUserService, with the same PPLL_I shape as addUserService.
		/// </summary>
		static Delegate cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetRemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler ()
		{
			if (cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == null)
				cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_RemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_);
			return cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the connection and the Bundle and returns RemoveUserService's int to Java.
		/// </summary>
		static int n_RemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuServiceConnection p0 = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.RemoveUserService (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for requestPermission, taking one int.
		/// </summary>
		static Delegate cb_requestPermission_I;
#pragma warning disable 0169
		static Delegate GetRequestPermission_IHandler ()
		{
			if (cb_requestPermission_I == null)
				cb_requestPermission_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RequestPermission_I);
			return cb_requestPermission_I;
		}

		/// <summary>
		/// Passes the int through to RequestPermission; there is no result to marshal.
		/// </summary>
		static void n_RequestPermission_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestPermission (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setSystemProperty, taking two strings and returning nothing.
		/// </summary>
		static Delegate cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings to managed strings, in the order the Java signature gives
		/// them, before calling SetSystemProperty.
		/// </summary>
		static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetSystemProperty (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for shouldShowRequestPermissionRationale, with no arguments and a
		/// boolean result.
		/// </summary>
		static Delegate cb_shouldShowRequestPermissionRationale;
#pragma warning disable 0169
		static Delegate GetShouldShowRequestPermissionRationaleHandler ()
		{
			if (cb_shouldShowRequestPermissionRationale == null)
				cb_shouldShowRequestPermissionRationale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldShowRequestPermissionRationale);
			return cb_shouldShowRequestPermissionRationale;
		}

		/// <summary>
		/// Returns the managed override's boolean directly to Java.
		/// </summary>
		static bool n_ShouldShowRequestPermissionRationale (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowRequestPermissionRationale ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for updateFlagsForUid, shaped PPIII_V: env, this and three ints,
		/// returning void.
		/// </summary>
		static Delegate cb_updateFlagsForUid_III;
#pragma warning disable 0169
		static Delegate GetUpdateFlagsForUid_IIIHandler ()
		{
			if (cb_updateFlagsForUid_III == null)
				cb_updateFlagsForUid_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_UpdateFlagsForUid_III);
			return cb_updateFlagsForUid_III;
		}

		/// <summary>
		/// All three ints pass through to UpdateFlagsForUid unchanged.
		/// </summary>
		static void n_UpdateFlagsForUid_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFlagsForUid (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Every abstract member from here down must be implemented by a managed subclass. Each
		/// Register attribute ties it to the Java method name, its JNI signature and the
		/// Get…Handler above that builds the bridge delegate, so renaming a handler without
		/// updating this string breaks the link.
		/// </summary>
		[global::Android.Runtime.Register ("newProcess", "([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;", "GetNewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Handler")]
		public abstract global::Moe.Shizuku.Server.IRemoteProcess NewProcess (string[] p0, string[] p1, string p2);

		/// <summary>
		/// Returns an int to the Java caller through n_AddUserService, unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("addUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "GetAddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler")]
		public abstract int AddUserService (global::Moe.Shizuku.Server.IShizukuServiceConnection p0, global::Android.OS.Bundle p1);

		[global::Android.Runtime.Register ("attachApplication", "(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V", "GetAttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_Handler")]
		public abstract void AttachApplication (global::Moe.Shizuku.Server.IShizukuApplication p0, string p1);

		[global::Android.Runtime.Register ("attachUserService", "(Landroid/os/IBinder;Landroid/os/Bundle;)V", "GetAttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_Handler")]
		public abstract void AttachUserService (global::Android.OS.IBinder p0, global::Android.OS.Bundle p1);

		/// <summary>
		/// The int result reaches Java unchanged through n_CheckPermission.
		/// </summary>
		[global::Android.Runtime.Register ("checkPermission", "(Ljava/lang/String;)I", "GetCheckPermission_Ljava_lang_String_Handler")]
		public abstract int CheckPermission (string p0);

		[global::Android.Runtime.Register ("checkSelfPermission", "()Z", "GetCheckSelfPermissionHandler")]
		public abstract bool CheckSelfPermission ();

		[global::Android.Runtime.Register ("dispatchPackageChanged", "(Landroid/content/Intent;)V", "GetDispatchPackageChanged_Landroid_content_Intent_Handler")]
		public abstract void DispatchPackageChanged (global::Android.Content.Intent p0);

		/// <summary>
		/// The Bundle is the fourth parameter here and in the Java signature
		/// (IIILandroid/os/Bundle;)V; the order of the int parameters must also stay as declared.
		/// </summary>
		[global::Android.Runtime.Register ("dispatchPermissionConfirmationResult", "(IIILandroid/os/Bundle;)V", "GetDispatchPermissionConfirmationResult_IIILandroid_os_Bundle_Handler")]
		public abstract void DispatchPermissionConfirmationResult (int p0, int p1, int p2, global::Android.OS.Bundle p3);

		[global::Android.Runtime.Register ("exit", "()V", "GetExitHandler")]
		public abstract void Exit ();

		[global::Android.Runtime.Register ("getFlagsForUid", "(II)I", "GetGetFlagsForUid_IIHandler")]
		public abstract int GetFlagsForUid (int p0, int p1);

		/// <summary>
		/// Whatever string this returns is copied into a new Java string by n_GetSystemProperty.
		/// </summary>
		[global::Android.Runtime.Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract string GetSystemProperty (string p0, string p1);

		[global::Android.Runtime.Register ("isHidden", "(I)Z", "GetIsHidden_IHandler")]
		public abstract bool IsHidden (int p0);

		[global::Android.Runtime.Register ("removeUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "GetRemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler")]
		public abstract int RemoveUserService (global::Moe.Shizuku.Server.IShizukuServiceConnection p0, global::Android.OS.Bundle p1);

		[global::Android.Runtime.Register ("requestPermission", "(I)V", "GetRequestPermission_IHandler")]
		public abstract void RequestPermission (int p0);

		[global::Android.Runtime.Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void SetSystemProperty (string p0, string p1);

		[global::Android.Runtime.Register ("shouldShowRequestPermissionRationale", "()Z", "GetShouldShowRequestPermissionRationaleHandler")]
		public abstract bool ShouldShowRequestPermissionRationale ();

		[global::Android.Runtime.Register ("updateFlagsForUid", "(III)V", "GetUpdateFlagsForUid_IIIHandler")]
		public abstract void UpdateFlagsForUid (int p0, int p1, int p2);

		/// <summary>
		/// Cached delegate for the Java getter getSELinuxContext, exposed on the managed side as
		/// the SELinuxContext property.
		/// </summary>
		static Delegate cb_getSELinuxContext;
#pragma warning disable 0169
		static Delegate GetGetSELinuxContextHandler ()
		{
			if (cb_getSELinuxContext == null)
				cb_getSELinuxContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSELinuxContext);
			return cb_getSELinuxContext;
		}

		/// <summary>
		/// Reads the abstract SELinuxContext property and returns it to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetSELinuxContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SELinuxContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java sees this property as the method getSELinuxContext, because the Register attribute
		/// sits on the getter rather than on the property.
		/// </summary>
		public abstract string SELinuxContext {
			[global::Android.Runtime.Register ("getSELinuxContext", "()Ljava/lang/String;", "GetGetSELinuxContextHandler")]
			get;
		}

		/// <summary>
		/// Cached delegate for getUid, with no arguments and an int result.
		/// </summary>
		static Delegate cb_getUid;
#pragma warning disable 0169
		static Delegate GetGetUidHandler ()
		{
			if (cb_getUid == null)
				cb_getUid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUid);
			return cb_getUid;
		}

		/// <summary>
		/// Returns the managed Uid property to Java as a plain int.
		/// </summary>
		static int n_GetUid (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Uid;
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the Java method getUid through the Register attribute on its getter.
		/// </summary>
		public abstract int Uid {
			[global::Android.Runtime.Register ("getUid", "()I", "GetGetUidHandler")]
			get;
		}

		/// <summary>
		/// Cached delegate for getVersion, with no arguments and an int result.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Returns the managed Version property to Java as a plain int.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Version;
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the Java method getVersion through the Register attribute on its getter.
		/// </summary>
		public abstract int Version {
			[global::Android.Runtime.Register ("getVersion", "()I", "GetGetVersionHandler")]
			get;
		}

		/// <summary>
		/// Shared JNI member table for this class, keyed by the Java class name and the managed
		/// type. class_ref, the Threshold properties and every outgoing call above resolve through
		/// it. Among the static fields declared above it, it is the only one with an initializer,
		/// so its place at the end of the class changes nothing in the order of static
		/// initialisation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IShizukuService$Stub", typeof (ShizukuServiceStub));
	}
}
