/*
 * Exposes the Java class registered as moe/shizuku/server/IShizukuService$Default to .NET, and
 * lets Java call back into managed subclasses. Each Java method appears as a virtual managed
 * member that packs its arguments into JNI values, calls the Java method through the shared
 * _members lookup and converts the result back. Each member also has a static n_ callback for
 * calls from Java. It is built on first use by the Get...Handler method named in the member's
 * Register attribute, and it finds the managed peer, converts the JNI arguments, calls the virtual
 * member and converts its result. Local references made for strings and arrays are deleted in
 * finally blocks, and GC.KeepAlive holds argument wrappers until each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Moe.Shizuku.Server {
	// Metadata.xml XPath class reference: path="/api/package[@name='moe.shizuku.server']/class[@name='IShizukuService.Default']"
	[global::Android.Runtime.Register ("moe/shizuku/server/IShizukuService$Default", DoNotGenerateAcw=true)]
	public class ShizukuServiceDefault : global::Java.Lang.Object, global::Moe.Shizuku.Server.IShizukuService {
		/// <summary>
		/// Shared by every instance and keyed by the JNI class name plus this managed type. Every
		/// outgoing call below goes through it, naming the Java method with a "name.signature"
		/// string such as "getUid.()I", so it holds the Java class reference and the method lookups
		/// for this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IShizukuService$Default", typeof (ShizukuServiceDefault));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members; `new` hides the inherited member
		/// of the same name so code in this assembly gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members here makes the base Java.Lang.Object machinery use this class's
		/// lookups for this instance, which keeps them in step with the calls made by the members
		/// below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding is declared for, from the same _members that the
		/// invoke helpers use.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with that Java class in _members, that is
		/// ShizukuServiceDefault itself, even when the instance is a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference (TransferLocalRef) or leaves it to the caller (DoNotTransfer).
		/// </summary>
		protected ShizukuServiceDefault (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature "()V"
		/// means no parameters and no return value.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ShizukuServiceDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have attached a handle, for example when this peer
			// is being built for an existing Java instance; creating a second Java object would
			// then orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() rather than the fixed type is passed so that a managed subclass is
				// created as its own Java class; null because "()V" takes no arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, which completes construction
				// on this peer; TransferLocalRef makes this object own the reference from
				// StartCreateInstance and release that local reference itself.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getSELinuxContext; null until the handler below is first
		/// asked for it.
		/// </summary>
		static Delegate cb_getSELinuxContext;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the Register attribute on the getter, so it is reached by that name
		/// when Java methods are bound to a managed subclass. It builds the delegate on the first
		/// request and returns the stored one afterwards.
		/// </summary>
		static Delegate GetGetSELinuxContextHandler ()
		{
			if (cb_getSELinuxContext == null)
				cb_getSELinuxContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSELinuxContext);
			return cb_getSELinuxContext;
		}

		/// <summary>
		/// Entry point for Java calls. DoNotTransfer finds the managed peer for native__this
		/// without taking ownership of the caller's reference, then the virtual property runs, so a
		/// subclass override answers.
		/// </summary>
		static IntPtr n_GetSELinuxContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is turned into a new Java string, and that local reference is
			// what the Java caller receives.
			return JNIEnv.NewString (__this.SELinuxContext);
		}
#pragma warning restore 0169

		public virtual unsafe string SELinuxContext {
			// Binds the getter to Java's getSELinuxContext with signature "()Ljava/lang/String;",
			// meaning no arguments and a String result.
			[Register ("getSELinuxContext", "()Ljava/lang/String;", "GetGetSELinuxContextHandler")]
			get {
				try {
					// Null arguments match the empty parameter list; the returned reference is a
					// local one that must be released.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSELinuxContext.()Ljava/lang/String;", this, null);
					// TransferLocalRef copies the Java string into a managed string and deletes
					// the local reference from the call above in the same step.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getUid, filled in by GetGetUidHandler on first request.
		/// </summary>
		static Delegate cb_getUid;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as GetGetSELinuxContextHandler; the name must match the third argument
		/// of the Register attribute on Uid.
		/// </summary>
		static Delegate GetGetUidHandler ()
		{
			if (cb_getUid == null)
				cb_getUid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUid);
			return cb_getUid;
		}

		/// <summary>
		/// An int crosses JNI as a plain value, so beyond finding the peer nothing is converted in
		/// either direction.
		/// </summary>
		static int n_GetUid (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Uid;
		}
#pragma warning restore 0169

		public virtual unsafe int Uid {
			// "()I" is a method taking nothing and returning a Java int, which maps directly to a
			// C# int.
			[Register ("getUid", "()I", "GetGetUidHandler")]
			get {
				try {
					// No arguments, so null is passed; the int result needs no reference cleanup,
					// which is why the finally block is empty.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUid.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getVersion.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Reads Version from the managed peer, so an override in a subclass decides what Java
		/// gets.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Version;
		}
#pragma warning restore 0169

		public virtual unsafe int Version {
			[Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				try {
					// Same shape as Uid: no arguments, an int result, nothing to release.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getVersion.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for addUserService; the field name spells out the JNI parameter
		/// types to keep it distinct from other overloads.
		/// </summary>
		static Delegate cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetAddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler ()
		{
			if (cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == null)
				cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_AddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_);
			return cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Each object argument arrives as a raw handle and is wrapped with DoNotTransfer, because
		/// the references belong to the Java caller.
		/// </summary>
		static int n_AddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conn, IntPtr native_args)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no jnienv and resolves the handle in the current
			// thread's environment.
			global::Moe.Shizuku.Server.IShizukuServiceConnection conn = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (native_conn, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle args = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_args, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddUserService (conn, args);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I"
		/// reads as two object parameters of those classes and an int result.
		/// </summary>
		[Register ("addUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "GetAddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler")]
		public virtual unsafe int AddUserService (global::Moe.Shizuku.Server.IShizukuServiceConnection conn, global::Android.OS.Bundle args)
		{
			try {
				// The argument block lives on the stack for this call only; its length must equal
				// the number of parameters in the signature, here two.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null;
				// otherwise the wrapper's existing handle is passed without making a new
				// reference.
				__args [0] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				__args [1] = new JniArgumentValue ((args == null) ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("addUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", this, __args);
				return __rm;
			} finally {
				// Keeps both wrappers reachable until the Java call has returned; without this the
				// collector could finalize one mid-call and release the handle Java is still
				// reading.
				GC.KeepAlive (conn);
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Cached callback delegate for asBinder.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Calls the managed AsBinder and converts the returned wrapper into a local JNI reference
		/// for the Java caller.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Landroid/os/IBinder;" means no arguments and an IBinder result.
		/// </summary>
		[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
				// TransferLocalRef lets the returned managed wrapper take over the local reference
				// from the call, so no separate delete is needed.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for attachApplication.
		/// </summary>
		static Delegate cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_Handler ()
		{
			if (cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ == null)
				cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_);
			return cb_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts a Java object and a Java string, then calls the void managed method; nothing is
		/// returned to Java.
		/// </summary>
		static void n_AttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_application, IntPtr native_requestPackageName)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuApplication application = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (native_application, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the string contents into a managed string and leaves the
			// caller's reference alone.
			string requestPackageName = JNIEnv.GetString (native_requestPackageName, JniHandleOwnership.DoNotTransfer);
			__this.AttachApplication (application, requestPackageName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: an IShizukuApplication and a String, void result.
		/// </summary>
		[Register ("attachApplication", "(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V", "GetAttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_Handler")]
		public virtual unsafe void AttachApplication (global::Moe.Shizuku.Server.IShizukuApplication application, string requestPackageName)
		{
			// The Java string is created before the try so the finally block can always delete it;
			// a managed string has no handle of its own to pass.
			IntPtr native_requestPackageName = JNIEnv.NewString (requestPackageName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_requestPackageName);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("attachApplication.(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V", this, __args);
			} finally {
				// The string reference is deleted explicitly, so only the application wrapper
				// needs GC.KeepAlive.
				JNIEnv.DeleteLocalRef (native_requestPackageName);
				GC.KeepAlive (application);
			}
		}

		/// <summary>
		/// Cached callback delegate for attachUserService.
		/// </summary>
		static Delegate cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetAttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_Handler ()
		{
			if (cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ == null)
				cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_);
			return cb_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the incoming binder and options handles with DoNotTransfer and passes them to the
		/// virtual method.
		/// </summary>
		static void n_AttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_binder, IntPtr native_options)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder binder = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_binder, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle options = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.AttachUserService (binder, options);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: an IBinder and a Bundle, void result.
		/// </summary>
		[Register ("attachUserService", "(Landroid/os/IBinder;Landroid/os/Bundle;)V", "GetAttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_Handler")]
		public virtual unsafe void AttachUserService (global::Android.OS.IBinder binder, global::Android.OS.Bundle options)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same null-to-IntPtr.Zero rule as AddUserService; both wrappers are kept alive in
				// the finally block.
				__args [0] = new JniArgumentValue ((binder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) binder).Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("attachUserService.(Landroid/os/IBinder;Landroid/os/Bundle;)V", this, __args);
			} finally {
				GC.KeepAlive (binder);
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Cached callback delegate for checkPermission.
		/// </summary>
		static Delegate cb_checkPermission_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckPermission_Ljava_lang_String_Handler ()
		{
			if (cb_checkPermission_Ljava_lang_String_ == null)
				cb_checkPermission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_CheckPermission_Ljava_lang_String_);
			return cb_checkPermission_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the permission string, calls the managed method and returns its int unchanged.
		/// </summary>
		static int n_CheckPermission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string permission = JNIEnv.GetString (native_permission, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CheckPermission (permission);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature "(Ljava/lang/String;)I": one String in, one int out.
		/// </summary>
		[Register ("checkPermission", "(Ljava/lang/String;)I", "GetCheckPermission_Ljava_lang_String_Handler")]
		public virtual unsafe int CheckPermission (string permission)
		{
			// The only reference created here; it is deleted in finally whether or not the Java
			// call throws.
			IntPtr native_permission = JNIEnv.NewString (permission);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_permission);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("checkPermission.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_permission);
			}
		}

		/// <summary>
		/// Cached callback delegate for checkSelfPermission.
		/// </summary>
		static Delegate cb_checkSelfPermission;
#pragma warning disable 0169
		static Delegate GetCheckSelfPermissionHandler ()
		{
			if (cb_checkSelfPermission == null)
				cb_checkSelfPermission = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckSelfPermission);
			return cb_checkSelfPermission;
		}

		/// <summary>
		/// The managed bool result is returned to Java as a JNI boolean.
		/// </summary>
		static bool n_CheckSelfPermission (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckSelfPermission ();
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Z" is no arguments and a Java boolean result.
		/// </summary>
		[Register ("checkSelfPermission", "()Z", "GetCheckSelfPermissionHandler")]
		public virtual unsafe bool CheckSelfPermission ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkSelfPermission.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for dispatchPackageChanged.
		/// </summary>
		static Delegate cb_dispatchPackageChanged_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetDispatchPackageChanged_Landroid_content_Intent_Handler ()
		{
			if (cb_dispatchPackageChanged_Landroid_content_Intent_ == null)
				cb_dispatchPackageChanged_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DispatchPackageChanged_Landroid_content_Intent_);
			return cb_dispatchPackageChanged_Landroid_content_Intent_;
		}

		/// <summary>
		/// Wraps the Intent handle and passes it to the virtual method; void, so nothing goes back.
		/// </summary>
		static void n_DispatchPackageChanged_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.DispatchPackageChanged (intent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: one android.content.Intent, void result.
		/// </summary>
		[Register ("dispatchPackageChanged", "(Landroid/content/Intent;)V", "GetDispatchPackageChanged_Landroid_content_Intent_Handler")]
		public virtual unsafe void DispatchPackageChanged (global::Android.Content.Intent intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The intent's own handle is passed, and it is kept alive in finally rather than
				// deleted, since this method did not create it.
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("dispatchPackageChanged.(Landroid/content/Intent;)V", this, __args);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Cached callback delegate for dispatchPermissionConfirmationResult.
		/// </summary>
		static Delegate cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetDispatchPermissionConfirmationResult_IIILandroid_os_Bundle_Handler ()
		{
			if (cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ == null)
				cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, IntPtr>) n_DispatchPermissionConfirmationResult_IIILandroid_os_Bundle_);
			return cb_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_;
		}

		/// <summary>
		/// The three ints arrive as plain values in the order of the signature; only the Bundle
		/// needs wrapping.
		/// </summary>
		static void n_DispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, int requestUid, int requestPid, int requestCode, IntPtr native_data)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle data = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.DispatchPermissionConfirmationResult (requestUid, requestPid, requestCode, data);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(IIILandroid/os/Bundle;)V" reads as three ints, then a Bundle, returning void.
		/// </summary>
		[Register ("dispatchPermissionConfirmationResult", "(IIILandroid/os/Bundle;)V", "GetDispatchPermissionConfirmationResult_IIILandroid_os_Bundle_Handler")]
		public virtual unsafe void DispatchPermissionConfirmationResult (int requestUid, int requestPid, int requestCode, global::Android.OS.Bundle data)
		{
			try {
				// Four slots in signature order: slot 0 requestUid, 1 requestPid, 2 requestCode, 3
				// data. The first three are all ints, so a swapped pair would pass without error
				// and carry wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (requestUid);
				__args [1] = new JniArgumentValue (requestPid);
				__args [2] = new JniArgumentValue (requestCode);
				__args [3] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("dispatchPermissionConfirmationResult.(IIILandroid/os/Bundle;)V", this, __args);
			} finally {
				// Only the Bundle is a reference, so it is the only argument kept alive.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached callback delegate for exit.
		/// </summary>
		static Delegate cb_exit;
#pragma warning disable 0169
		static Delegate GetExitHandler ()
		{
			if (cb_exit == null)
				cb_exit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Exit);
			return cb_exit;
		}

		/// <summary>
		/// Takes no arguments beyond the peer and calls the virtual Exit.
		/// </summary>
		static void n_Exit (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Exit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// "()V": no arguments, no result; nothing is allocated, so the finally block has nothing
		/// to release.
		/// </summary>
		[Register ("exit", "()V", "GetExitHandler")]
		public virtual unsafe void Exit ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("exit.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getFlagsForUid.
		/// </summary>
		static Delegate cb_getFlagsForUid_II;
#pragma warning disable 0169
		static Delegate GetGetFlagsForUid_IIHandler ()
		{
			if (cb_getFlagsForUid_II == null)
				cb_getFlagsForUid_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetFlagsForUid_II);
			return cb_getFlagsForUid_II;
		}

		/// <summary>
		/// uid and mask arrive as plain ints and the int result goes straight back.
		/// </summary>
		static int n_GetFlagsForUid_II (IntPtr jnienv, IntPtr native__this, int uid, int mask)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFlagsForUid (uid, mask);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(II)I": two int parameters and an int result.
		/// </summary>
		[Register ("getFlagsForUid", "(II)I", "GetGetFlagsForUid_IIHandler")]
		public virtual unsafe int GetFlagsForUid (int uid, int mask)
		{
			try {
				// Order matters: uid goes in slot 0 and mask in slot 1, as in the signature; both
				// are ints, so swapping them would go unnoticed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (uid);
				__args [1] = new JniArgumentValue (mask);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFlagsForUid.(II)I", this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getSystemProperty.
		/// </summary>
		static Delegate cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both incoming strings are copied into managed strings with DoNotTransfer, leaving the
		/// caller's references intact.
		/// </summary>
		static IntPtr n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_defaultValue)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string defaultValue = JNIEnv.GetString (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local Java string, which is the value handed back
			// to Java.
			IntPtr __ret = JNIEnv.NewString (__this.GetSystemProperty (name, defaultValue));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: two Strings in, a String out.
		/// </summary>
		[Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string GetSystemProperty (string name, string defaultValue)
		{
			// Both Java strings are created before the try and both are deleted in finally.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_defaultValue = JNIEnv.NewString (defaultValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_defaultValue);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSystemProperty.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef reads the returned Java string and deletes its local reference
				// in one step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_defaultValue);
			}
		}

		/// <summary>
		/// Cached callback delegate for isHidden.
		/// </summary>
		static Delegate cb_isHidden_I;
#pragma warning disable 0169
		static Delegate GetIsHidden_IHandler ()
		{
			if (cb_isHidden_I == null)
				cb_isHidden_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsHidden_I);
			return cb_isHidden_I;
		}

		/// <summary>
		/// Passes the int uid through and returns the managed bool as a JNI boolean.
		/// </summary>
		static bool n_IsHidden_I (IntPtr jnienv, IntPtr native__this, int uid)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHidden (uid);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(I)Z": one int in, a boolean out.
		/// </summary>
		[Register ("isHidden", "(I)Z", "GetIsHidden_IHandler")]
		public virtual unsafe bool IsHidden (int uid)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (uid);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isHidden.(I)Z", this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for newProcess.
		/// </summary>
		static Delegate cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetNewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ == null)
				cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_NewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_);
			return cb_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's String arrays are copied into new managed arrays, so the managed method works on
		/// copies and not on the Java arrays themselves.
		/// </summary>
		static IntPtr n_NewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cmd, IntPtr native_env, IntPtr native_dir)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray with DoNotTransfer copies each element into a managed string[] and leaves
			// the Java array reference with the caller.
			string[] cmd = (string[]) JNIEnv.GetArray (native_cmd, JniHandleOwnership.DoNotTransfer, typeof (string));
			string[] env = (string[]) JNIEnv.GetArray (native_env, JniHandleOwnership.DoNotTransfer, typeof (string));
			string dir = JNIEnv.GetString (native_dir, JniHandleOwnership.DoNotTransfer);
			// The returned remote process object is converted to a local reference for Java before
			// the arrays are written back.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewProcess (cmd, env, dir));
			// Writes the managed array contents back into the Java array, so element changes made
			// by the override are seen by the Java caller; a null array is skipped.
			if (cmd != null)
				JNIEnv.CopyArray (cmd, native_cmd);
			if (env != null)
				JNIEnv.CopyArray (env, native_env);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: two String arrays and a String, returning an IRemoteProcess.
		/// </summary>
		[Register ("newProcess", "([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;", "GetNewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Moe.Shizuku.Server.IRemoteProcess NewProcess (string[] cmd, string[] env, string dir)
		{
			// Each managed array is copied element by element into a new Java String array; for a
			// cmd of {"ls", "-l"} Java receives a String[2] holding the same two strings.
			IntPtr native_cmd = JNIEnv.NewArray (cmd);
			IntPtr native_env = JNIEnv.NewArray (env);
			IntPtr native_dir = JNIEnv.NewString (dir);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_cmd);
				__args [1] = new JniArgumentValue (native_env);
				__args [2] = new JniArgumentValue (native_dir);
				// The three local references are passed in signature order: command array,
				// environment array, directory.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newProcess.([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;", this, __args);
				// The returned reference is taken over by the managed wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call the Java array is copied back into cmd, so element changes made
				// on the Java side reach the C# caller; then the local reference is deleted. Null
				// cmd skips both steps.
				if (cmd != null) {
					JNIEnv.CopyArray (native_cmd, cmd);
					JNIEnv.DeleteLocalRef (native_cmd);
				}
				// Same copy-back and delete as for cmd, applied to env.
				if (env != null) {
					JNIEnv.CopyArray (native_env, env);
					JNIEnv.DeleteLocalRef (native_env);
				}
				// The directory string reference is deleted in every case, not only when dir is
				// non-null.
				JNIEnv.DeleteLocalRef (native_dir);
				GC.KeepAlive (cmd);
				GC.KeepAlive (env);
			}
		}

		/// <summary>
		/// Cached callback delegate for removeUserService.
		/// </summary>
		static Delegate cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetRemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler ()
		{
			if (cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == null)
				cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_RemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_);
			return cb_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Mirrors the AddUserService callback: wraps conn and args with DoNotTransfer and returns
		/// the int result.
		/// </summary>
		static int n_RemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conn, IntPtr native_args)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuServiceConnection conn = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (native_conn, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle args = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_args, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.RemoveUserService (conn, args);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same parameter and result shape as addUserService: a connection and a Bundle, returning
		/// an int.
		/// </summary>
		[Register ("removeUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "GetRemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler")]
		public virtual unsafe int RemoveUserService (global::Moe.Shizuku.Server.IShizukuServiceConnection conn, global::Android.OS.Bundle args)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null conn or args becomes IntPtr.Zero; both wrappers are kept alive until the
				// call returns.
				__args [0] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				__args [1] = new JniArgumentValue ((args == null) ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("removeUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (conn);
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Cached callback delegate for requestPermission.
		/// </summary>
		static Delegate cb_requestPermission_I;
#pragma warning disable 0169
		static Delegate GetRequestPermission_IHandler ()
		{
			if (cb_requestPermission_I == null)
				cb_requestPermission_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestPermission_I);
			return cb_requestPermission_I;
		}

		/// <summary>
		/// Passes the int requestCode straight to the virtual method.
		/// </summary>
		static void n_RequestPermission_I (IntPtr jnienv, IntPtr native__this, int requestCode)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestPermission (requestCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(I)V": one int, no result.
		/// </summary>
		[Register ("requestPermission", "(I)V", "GetRequestPermission_IHandler")]
		public virtual unsafe void RequestPermission (int requestCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (requestCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestPermission.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setSystemProperty.
		/// </summary>
		static Delegate cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the name and value strings from Java without taking their references, then calls
		/// the void managed method.
		/// </summary>
		static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.SetSystemProperty (name, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature: two Strings, void result.
		/// </summary>
		[Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSystemProperty (string name, string value)
		{
			// Two local string references are made, name before value, and both are deleted in
			// finally after the call.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSystemProperty.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for shouldShowRequestPermissionRationale.
		/// </summary>
		static Delegate cb_shouldShowRequestPermissionRationale;
#pragma warning disable 0169
		static Delegate GetShouldShowRequestPermissionRationaleHandler ()
		{
			if (cb_shouldShowRequestPermissionRationale == null)
				cb_shouldShowRequestPermissionRationale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldShowRequestPermissionRationale);
			return cb_shouldShowRequestPermissionRationale;
		}

		/// <summary>
		/// Returns the managed bool from the peer's virtual member to Java.
		/// </summary>
		static bool n_ShouldShowRequestPermissionRationale (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowRequestPermissionRationale ();
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Z": no arguments, a boolean result.
		/// </summary>
		[Register ("shouldShowRequestPermissionRationale", "()Z", "GetShouldShowRequestPermissionRationaleHandler")]
		public virtual unsafe bool ShouldShowRequestPermissionRationale ()
		{
			try {
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldShowRequestPermissionRationale.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for updateFlagsForUid.
		/// </summary>
		static Delegate cb_updateFlagsForUid_III;
#pragma warning disable 0169
		static Delegate GetUpdateFlagsForUid_IIIHandler ()
		{
			if (cb_updateFlagsForUid_III == null)
				cb_updateFlagsForUid_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_UpdateFlagsForUid_III);
			return cb_updateFlagsForUid_III;
		}

		/// <summary>
		/// The three ints arrive as plain values and pass straight through; void, so nothing is
		/// returned.
		/// </summary>
		static void n_UpdateFlagsForUid_III (IntPtr jnienv, IntPtr native__this, int uid, int mask, int value)
		{
			global::Moe.Shizuku.Server.ShizukuServiceDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.ShizukuServiceDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFlagsForUid (uid, mask, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(III)V": three ints, no result.
		/// </summary>
		[Register ("updateFlagsForUid", "(III)V", "GetUpdateFlagsForUid_IIIHandler")]
		public virtual unsafe void UpdateFlagsForUid (int uid, int mask, int value)
		{
			try {
				// Slots follow the signature: uid at 0, mask at 1, value at 2; all are ints, so a
				// reordering would not be caught.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (uid);
				__args [1] = new JniArgumentValue (mask);
				__args [2] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateFlagsForUid.(III)V", this, __args);
			} finally {
			}
		}
	}
}
