/*
 * Lets managed code call methods on a Java object that implements the remote service interface,
 * through JNI, and lets Java call back into a managed implementation of the same interface. Each
 * managed member looks up and caches a JNI method ID against the per-instance class reference,
 * packs its arguments into a stack-allocated JValue array, makes the call through JNIEnv, converts
 * the result, and frees any local references it created. The constructor validates the handle and
 * pins the object's runtime class as a global reference; every method-ID lookup depends on it, and
 * Dispose releases it. The static n_ callbacks run the other way: they find the managed peer for
 * the Java receiver, wrap the arguments without taking ownership, call the interface member, and
 * turn the result back into a JNI value. Each Get…Handler method builds its callback delegate once
 * and caches it in a static field.
 */
using System;
using Android.Runtime;

namespace Moe.Shizuku.Server {
	// Metadata.xml XPath interface reference: path="/api/package[@name='moe.shizuku.server']/interface[@name='IShizukuService']"
	[Register ("moe/shizuku/server/IShizukuService", DoNotGenerateAcw=true)]
	internal class IShizukuServiceInvoker : global::Java.Lang.Object, global::Moe.Shizuku.Server.IShizukuService {

		/// <summary>
		/// Shared peer-member table, keyed by the Java interface name and this managed type.
		/// JniPeerMembers, ThresholdType and java_class_ref all read from this one static instance,
		/// so every wrapper shares it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IShizukuService", typeof (IShizukuServiceInvoker));

		/// <summary>
		/// Resolves the interface class from the shared member table rather than from any instance.
		/// Validate uses it for the instance-of check, because Validate runs before the
		/// per-instance class_ref exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and from editor completion. It hands the runtime the shared
		/// member table for this peer type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class reference, so the base class resolves members against the
		/// wrapped object's actual runtime class rather than the interface class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type registered in the shared member table, which is IShizukuServiceInvoker
		/// itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object. The constructor sets
		/// it and Dispose zeroes it. Every GetMethodID call below passes it, so interface members
		/// must only be called while the wrapper is undisposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a raw JNI handle typed as the interface. The transfer value
		/// decides whether the returned wrapper takes over the handle's reference or leaves it with
		/// the caller.
		/// </summary>
		public static new global::Moe.Shizuku.Server.IShizukuService GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface throws InvalidCastException before any wrapper state is set. The
		/// message names the object's real Java class next to the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "moe.shizuku.server.IShizukuService"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, because the zero check and reset make a
		/// repeated Dispose skip the delete. The base Dispose then releases the object handle
		/// itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate checks the handle first, through the base-constructor argument.
		/// </summary>
		public IShizukuServiceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// Promoting it to a global reference lets it outlive this call for later method-ID
			// lookups, and the local copy is deleted at once so it does not occupy the local
			// reference table.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the delegate that Java calls for the context getter. It stays null until the
		/// handler getter first runs.
		/// </summary>
		static Delegate cb_getSELinuxContext;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate from n_GetSELinuxContext with JNINativeWrapper.CreateDelegate on
		/// first request and caches it, so later requests return the same delegate instance.
		/// </summary>
		static Delegate GetGetSELinuxContextHandler ()
		{
			if (cb_getSELinuxContext == null)
				cb_getSELinuxContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSELinuxContext);
			return cb_getSELinuxContext;
		}

		/// <summary>
		/// Callback from Java. The receiver is looked up with DoNotTransfer because the JNI caller
		/// still owns that reference. The property value becomes a new Java string, returned as a
		/// handle for the Java side.
		/// </summary>
		static IntPtr n_GetSELinuxContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JNIEnv.NewString (__this.SELinuxContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for getSELinuxContext, zero until first use. It is per instance
		/// because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_getSELinuxContext;

		/// <summary>
		/// Resolves "()Ljava/lang/String;" once, then calls it. The returned local reference goes
		/// to GetString with TransferLocalRef, which takes ownership of it, so no explicit
		/// DeleteLocalRef follows.
		/// </summary>
		public unsafe string SELinuxContext {
			get {
				if (id_getSELinuxContext == IntPtr.Zero)
					id_getSELinuxContext = JNIEnv.GetMethodID (class_ref, "getSELinuxContext", "()Ljava/lang/String;");
				return JNIEnv.GetString (Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getSELinuxContext), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the uid getter callback, filled on first handler request.
		/// </summary>
		static Delegate cb_getUid;
#pragma warning disable 0169
		static Delegate GetGetUidHandler ()
		{
			if (cb_getUid == null)
				cb_getUid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUid);
			return cb_getUid;
		}

		/// <summary>
		/// Callback from Java. It reads Uid from the managed peer and returns the int directly,
		/// because primitives need no reference handling.
		/// </summary>
		static int n_GetUid (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Uid;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getUid, resolved lazily per instance.
		/// </summary>
		IntPtr id_getUid;

		/// <summary>
		/// Calls the Java getUid with descriptor "()I". An int result comes back as a plain value,
		/// so nothing is freed.
		/// </summary>
		public unsafe int Uid {
			get {
				if (id_getUid == IntPtr.Zero)
					id_getUid = JNIEnv.GetMethodID (class_ref, "getUid", "()I");
				return Android.Runtime.JNIEnv.CallIntMethod  (Handle, id_getUid);
			}
		}

		/// <summary>
		/// Cached delegate for the version callback.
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
		/// Callback from Java that returns the managed peer's Version unchanged.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Version;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getVersion.
		/// </summary>
		IntPtr id_getVersion;

		/// <summary>
		/// Same lookup-then-call pattern as Uid, with descriptor "()I".
		/// </summary>
		public unsafe int Version {
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()I");
				return Android.Runtime.JNIEnv.CallIntMethod  (Handle, id_getVersion);
			}
		}

		/// <summary>
		/// Cached delegate for the add-service callback. Its Func shape carries the environment,
		/// receiver and two object handles, and returns an int.
		/// </summary>
		static Delegate cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the add-service delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetAddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler ()
		{
			if (cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == null)
				cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_AddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_);
			return cb_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Callback from Java. Both object arguments are wrapped with DoNotTransfer because the JNI
		/// frame owns those references. The int from the managed implementation goes back to Java
		/// unchanged.
		/// </summary>
		static int n_AddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuServiceConnection p0 = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddUserService (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for addUserService.
		/// </summary>
		IntPtr id_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;

		/// <summary>
		/// Passes each argument by its existing handle, or IntPtr.Zero for a null argument, which
		/// Java receives as null. No new local references are created here, so none are deleted.
		/// </summary>
		public unsafe int AddUserService (global::Moe.Shizuku.Server.IShizukuServiceConnection p0, global::Android.OS.Bundle p1)
		{
			if (id_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == IntPtr.Zero)
				id_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "addUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I");
			// Two slots, one per parameter in the descriptor
			// "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I". Slot order
			// must match the descriptor order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_addUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the attach-application callback. It returns nothing, so the type is
		/// Action.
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
		/// Callback from Java. The object argument is wrapped and the Java string is copied into a
		/// managed string, both with DoNotTransfer, and then the managed implementation is called.
		/// </summary>
		static void n_AttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuApplication p0 = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AttachApplication (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for attachApplication.
		/// </summary>
		IntPtr id_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_;

		/// <summary>
		/// Unlike object arguments, the managed string must first become a Java string. That
		/// creates a local reference this method owns and frees after the call.
		/// </summary>
		public unsafe void AttachApplication (global::Moe.Shizuku.Server.IShizukuApplication p0, string p1)
		{
			if (id_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ == IntPtr.Zero)
				id_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "attachApplication", "(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V");
			// Java cannot accept a managed string directly, so a new Java string is created here.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_attachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_, __args);
			// Freed only after the call returns, because the Java method needs the string for the
			// whole call.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the attach-user-service callback.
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
		/// Callback from Java that wraps the binder and bundle without taking ownership and
		/// forwards them.
		/// </summary>
		static void n_AttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AttachUserService (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for attachUserService.
		/// </summary>
		IntPtr id_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_;

		/// <summary>
		/// Object-only arguments go by existing handle, or zero for null, so no references are
		/// created or freed.
		/// </summary>
		public unsafe void AttachUserService (global::Android.OS.IBinder p0, global::Android.OS.Bundle p1)
		{
			if (id_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ == IntPtr.Zero)
				id_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "attachUserService", "(Landroid/os/IBinder;Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_attachUserService_Landroid_os_IBinder_Landroid_os_Bundle_, __args);
		}

		/// <summary>
		/// Cached delegate for the permission-check callback.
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
		/// Callback from Java. The name is copied into a managed string and the implementation's
		/// int result is returned as is.
		/// </summary>
		static int n_CheckPermission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CheckPermission (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for checkPermission.
		/// </summary>
		IntPtr id_checkPermission_Ljava_lang_String_;

		/// <summary>
		/// Converts the name to a temporary Java string, calls with descriptor
		/// "(Ljava/lang/String;)I", frees the string, and returns the int unchanged.
		/// </summary>
		public unsafe int CheckPermission (string p0)
		{
			if (id_checkPermission_Ljava_lang_String_ == IntPtr.Zero)
				id_checkPermission_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkPermission", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_checkPermission_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the self-permission callback, which returns a bool to Java.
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
		/// Callback from Java that returns the managed bool directly.
		/// </summary>
		static bool n_CheckSelfPermission (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.CheckSelfPermission ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for checkSelfPermission.
		/// </summary>
		IntPtr id_checkSelfPermission;

		/// <summary>
		/// Takes no arguments, so it uses the CallBooleanMethod overload without an argument array.
		/// </summary>
		public unsafe bool CheckSelfPermission ()
		{
			if (id_checkSelfPermission == IntPtr.Zero)
				id_checkSelfPermission = JNIEnv.GetMethodID (class_ref, "checkSelfPermission", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkSelfPermission);
		}

		/// <summary>
		/// Cached delegate for the package-change callback.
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
		/// Callback from Java that wraps the Intent without taking ownership and forwards it.
		/// </summary>
		static void n_DispatchPackageChanged_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DispatchPackageChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for dispatchPackageChanged.
		/// </summary>
		IntPtr id_dispatchPackageChanged_Landroid_content_Intent_;

		/// <summary>
		/// Passes the Intent's existing handle, or zero for null. It is a void call with one slot.
		/// </summary>
		public unsafe void DispatchPackageChanged (global::Android.Content.Intent p0)
		{
			if (id_dispatchPackageChanged_Landroid_content_Intent_ == IntPtr.Zero)
				id_dispatchPackageChanged_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "dispatchPackageChanged", "(Landroid/content/Intent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispatchPackageChanged_Landroid_content_Intent_, __args);
		}

		/// <summary>
		/// Cached delegate for the confirmation-result callback. Its Action shape has three int
		/// slots and one handle slot, matching the Java parameters.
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
		/// Callback from Java. The three ints arrive as plain values; only the bundle needs
		/// wrapping.
		/// </summary>
		static void n_DispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p3 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DispatchPermissionConfirmationResult (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for dispatchPermissionConfirmationResult.
		/// </summary>
		IntPtr id_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_;

		/// <summary>
		/// The descriptor "(IIILandroid/os/Bundle;)V" fixes the slot order. Slots 0–2 take the ints
		/// by value and slot 3 takes the bundle handle. Reordering the assignments would send the
		/// values to the wrong Java parameters.
		/// </summary>
		public unsafe void DispatchPermissionConfirmationResult (int p0, int p1, int p2, global::Android.OS.Bundle p3)
		{
			if (id_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ == IntPtr.Zero)
				id_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "dispatchPermissionConfirmationResult", "(IIILandroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispatchPermissionConfirmationResult_IIILandroid_os_Bundle_, __args);
		}

		/// <summary>
		/// Cached delegate for the exit callback.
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
		/// Callback from Java that calls Exit on the managed peer.
		/// </summary>
		static void n_Exit (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Exit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for exit.
		/// </summary>
		IntPtr id_exit;

		/// <summary>
		/// A call with no arguments and no result, so no argument array is built.
		/// </summary>
		public unsafe void Exit ()
		{
			if (id_exit == IntPtr.Zero)
				id_exit = JNIEnv.GetMethodID (class_ref, "exit", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_exit);
		}

		/// <summary>
		/// Cached delegate for the flags-lookup callback, which takes two ints and returns one.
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
		/// Callback from Java that forwards both ints and returns the result unchanged.
		/// </summary>
		static int n_GetFlagsForUid_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.GetFlagsForUid (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getFlagsForUid.
		/// </summary>
		IntPtr id_getFlagsForUid_II;

		/// <summary>
		/// Descriptor "(II)I". For example, arguments (1000, 3) go into slots 0 and 1 in that
		/// order, and the Java int result is returned as is.
		/// </summary>
		public unsafe int GetFlagsForUid (int p0, int p1)
		{
			if (id_getFlagsForUid_II == IntPtr.Zero)
				id_getFlagsForUid_II = JNIEnv.GetMethodID (class_ref, "getFlagsForUid", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getFlagsForUid_II, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the property-read callback.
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
		/// Callback from Java. Both Java strings become managed strings without taking ownership,
		/// and the managed result is returned as a new Java string.
		/// </summary>
		static IntPtr n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetSystemProperty (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getSystemProperty.
		/// </summary>
		IntPtr id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Creates two temporary Java strings and calls the method. The returned string reference
		/// goes to GetString with TransferLocalRef, which takes it over. The two argument strings
		/// are deleted only after that conversion.
		/// </summary>
		public unsafe string GetSystemProperty (string p0, string p1)
		{
			if (id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSystemProperty_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the hidden-check callback.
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
		/// Callback from Java that forwards the int and returns the bool.
		/// </summary>
		static bool n_IsHidden_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsHidden (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for isHidden.
		/// </summary>
		IntPtr id_isHidden_I;

		/// <summary>
		/// Descriptor "(I)Z". One int slot and a bool result, with nothing to free.
		/// </summary>
		public unsafe bool IsHidden (int p0)
		{
			if (id_isHidden_I == IntPtr.Zero)
				id_isHidden_I = JNIEnv.GetMethodID (class_ref, "isHidden", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isHidden_I, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the process-creation callback, which receives two string-array
		/// handles and one string handle and returns a handle.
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
		/// Callback from Java. Both Java arrays are copied into managed string arrays, the
		/// implementation runs, and the returned process object becomes a new local handle for
		/// Java.
		/// </summary>
		static IntPtr n_NewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
			string p2 = Android.Runtime.JNIEnv.GetString (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewProcess (p0, p1, p2));
			// Copies the managed elements back into the original Java arrays, so any element the
			// implementation replaced is visible to the Java caller. A null array has nothing to
			// copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for newProcess.
		/// </summary>
		IntPtr id_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Builds Java String[] copies of both managed arrays and a Java string for the third
		/// argument. The returned object is wrapped with TransferLocalRef, so the new wrapper owns
		/// that reference. Afterwards the Java arrays are copied back into p0 and p1. For example,
		/// if p0 is {"sh", "-c", "id"} and the Java side changes element 2, p0[2] holds the new
		/// value on return.
		/// </summary>
		public unsafe global::Moe.Shizuku.Server.IRemoteProcess NewProcess (string[] p0, string[] p1, string p2)
		{
			if (id_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "newProcess", "([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			global::Moe.Shizuku.Server.IRemoteProcess __ret = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_newProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The copy-back and delete run only for a non-null managed array.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// The string argument is always freed, with no null check.
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the remove-service callback.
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
		/// Callback from Java, shaped like the add-service callback: wrap both objects without
		/// ownership and return the int.
		/// </summary>
		static int n_RemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Moe.Shizuku.Server.IShizukuServiceConnection p0 = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int __ret = __this.RemoveUserService (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for removeUserService.
		/// </summary>
		IntPtr id_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_;

		/// <summary>
		/// Same marshalling as AddUserService. Handles are passed as they are, zero stands for
		/// null, and the int result is returned unchanged.
		/// </summary>
		public unsafe int RemoveUserService (global::Moe.Shizuku.Server.IShizukuServiceConnection p0, global::Android.OS.Bundle p1)
		{
			if (id_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ == IntPtr.Zero)
				id_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "removeUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_removeUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the permission-request callback.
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
		/// Callback from Java that forwards the int request code.
		/// </summary>
		static void n_RequestPermission_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RequestPermission (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for requestPermission.
		/// </summary>
		IntPtr id_requestPermission_I;

		/// <summary>
		/// Descriptor "(I)V". A single int slot, no result.
		/// </summary>
		public unsafe void RequestPermission (int p0)
		{
			if (id_requestPermission_I == IntPtr.Zero)
				id_requestPermission_I = JNIEnv.GetMethodID (class_ref, "requestPermission", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestPermission_I, __args);
		}

		/// <summary>
		/// Cached delegate for the property-write callback.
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
		/// Callback from Java that copies both strings into managed form and forwards them.
		/// </summary>
		static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetSystemProperty (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for setSystemProperty.
		/// </summary>
		IntPtr id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Creates two temporary Java strings, calls the void method, and then deletes both in
		/// creation order.
		/// </summary>
		public unsafe void SetSystemProperty (string p0, string p1)
		{
			if (id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSystemProperty_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the rationale-check callback.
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
		/// Callback from Java that returns the managed bool directly.
		/// </summary>
		static bool n_ShouldShowRequestPermissionRationale (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowRequestPermissionRationale ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for shouldShowRequestPermissionRationale.
		/// </summary>
		IntPtr id_shouldShowRequestPermissionRationale;

		/// <summary>
		/// A no-argument boolean call, using the overload without an argument array.
		/// </summary>
		public unsafe bool ShouldShowRequestPermissionRationale ()
		{
			if (id_shouldShowRequestPermissionRationale == IntPtr.Zero)
				id_shouldShowRequestPermissionRationale = JNIEnv.GetMethodID (class_ref, "shouldShowRequestPermissionRationale", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_shouldShowRequestPermissionRationale);
		}

		/// <summary>
		/// Cached delegate for the flags-update callback, which takes three ints.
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
		/// Callback from Java that forwards all three ints in order.
		/// </summary>
		static void n_UpdateFlagsForUid_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateFlagsForUid (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for updateFlagsForUid.
		/// </summary>
		IntPtr id_updateFlagsForUid_III;

		/// <summary>
		/// Descriptor "(III)V". The three ints fill slots 0–2 in parameter order, and nothing is
		/// returned or freed.
		/// </summary>
		public unsafe void UpdateFlagsForUid (int p0, int p1, int p2)
		{
			if (id_updateFlagsForUid_III == IntPtr.Zero)
				id_updateFlagsForUid_III = JNIEnv.GetMethodID (class_ref, "updateFlagsForUid", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateFlagsForUid_III, __args);
		}

		/// <summary>
		/// Cached delegate for the binder callback.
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
		/// Callback from Java. The managed binder is turned into a new local handle that Java
		/// receives as the return value.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuService __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for asBinder.
		/// </summary>
		IntPtr id_asBinder;
		/// <summary>
		/// Calls the Java asBinder and wraps the returned reference with TransferLocalRef, so the
		/// resulting IBinder wrapper owns it and no separate delete is needed.
		/// </summary>
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

	}
}
