/*
 * Binds the abstract Java class moe/shizuku/server/IRemoteProcess$Stub, a Binder implementing
 * IRemoteProcess, so a managed subclass can serve process operations over Binder. Alive, Destroy,
 * ExitValue, WaitFor, WaitForTimeout and the three stream getters are abstract here. Java reaches
 * a subclass's versions through n_ methods, whose delegates the Get…Handler methods create once
 * and keep in the cb_ fields. AsBinder and OnTransact forward to Java unless overridden. The
 * static DefaultImpl, SetDefaultImpl and AsInterface call Java static methods directly and keep no
 * state of their own in managed code.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Moe.Shizuku.Server {
	/// <summary>
	/// DoNotGenerateAcw=true: the named Java class is used as it is, with no separate Java wrapper
	/// emitted for this binding.
	/// </summary>
	[global::Android.Runtime.Register ("moe/shizuku/server/IRemoteProcess$Stub", DoNotGenerateAcw=true)]
	public abstract class RemoteProcessStub : global::Android.OS.Binder, global::Moe.Shizuku.Server.IRemoteProcess {

		/// <summary>
		/// Looks up the Stub class and its instance and static methods by "name.signature" keys. A
		/// wrong key fails only at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IRemoteProcess$Stub", typeof (global::Moe.Shizuku.Server.RemoteProcessStub));

			/// <summary>
			/// Hides the base class_ref with this Stub class's handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {  return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer decides who owns javaReference afterwards.
			/// </summary>
			protected RemoteProcessStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe RemoteProcessStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A set Handle means this peer is being attached to a Java object that exists, so
				// no new one is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// GetType() makes a subclass get its own Java counterpart. SetHandle must
					// adopt the reference before FinishCreateInstance runs the ()V constructor on
					// it.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Reads the static default implementation through Java getDefaultImpl. Nothing is
			/// cached, so each read asks Java again, and a Java null comes back as null.
			/// </summary>
			public static unsafe global::Moe.Shizuku.Server.IRemoteProcess DefaultImpl {
				[Register ("getDefaultImpl", "()Lmoe/shizuku/server/IRemoteProcess;", "")]
				get {
					const string __id = "getDefaultImpl.()Lmoe/shizuku/server/IRemoteProcess;";
					try {
						// A static call has no instance, so there is no virtual or non-virtual
						// choice here.
						JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
						return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the asBinder delegate once; cb_asBinder then keeps it reachable for native
			/// code.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Binder returned by the managed AsBinder goes back to Java as a new local
				// reference.
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder AsBinder ()
			{
				try {
					// For a subclass this calls the Java asBinder non-virtually, so base.AsBinder
					// in an override reaches Java.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Turns a Binder object into an IRemoteProcess by calling the Java static asInterface.
			/// </summary>
			[Register ("asInterface", "(Landroid/os/IBinder;)Lmoe/shizuku/server/IRemoteProcess;", "")]
			public static unsafe global::Moe.Shizuku.Server.IRemoteProcess? AsInterface (global::Android.OS.IBinder? obj)
			{
				const string __id = "asInterface.(Landroid/os/IBinder;)Lmoe/shizuku/server/IRemoteProcess;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null obj is passed as a null reference; otherwise the cast to
					// Java.Lang.Object gives access to its handle.
					__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The returned interface reference is owned and released by the new wrapper.
					return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps obj's wrapper reachable until Java has returned, so its handle is not
					// released during the call.
					GC.KeepAlive (obj);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// PPILLI_Z matches (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z: an int code, two
			/// parcels, int flags, returning a boolean.
			/// </summary>
			static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
			{
				if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
					cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
				return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
			}

			static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Both parcels are wrapped without taking over their references, which stay owned
				// by the JNI call.
				global::Android.OS.Parcel? data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.Parcel? reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer);
				// data! and reply! only silence nullable warnings; if Java passed null, the
				// override receives null.
				bool __result = __this.OnTransact (code, data!, reply!, flags);
				return __result;
			}
#pragma warning restore 0169

			[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
			public virtual unsafe bool OnTransact (int code, global::Android.OS.Parcel? data, global::Android.OS.Parcel? reply, int flags)
			{
				try {
					// Four stack slots in signature order: code, data, reply, flags.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (code);
					// A null parcel is passed to Java as a null reference.
					__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
					__args [2] = new JniArgumentValue ((reply == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
					__args [3] = new JniArgumentValue (flags);
					// An override that calls base.OnTransact lands here. Because its runtime type
					// is not RemoteProcessStub, the Java onTransact is called non-virtually
					// instead of recursing into the override.
					bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, __args);
					return __result;
				} finally {
					// Keeps both parcel wrappers alive until the Java call finishes, so their
					// handles stay valid throughout.
					GC.KeepAlive (data);
					GC.KeepAlive (reply);
				}
			}

			/// <summary>
			/// Passes impl to the Java static setDefaultImpl and returns the boolean Java reports;
			/// a null impl is sent as a null reference.
			/// </summary>
			[Register ("setDefaultImpl", "(Lmoe/shizuku/server/IRemoteProcess;)Z", "")]
			public static unsafe bool SetDefaultImpl (global::Moe.Shizuku.Server.IRemoteProcess? impl)
			{
				const string __id = "setDefaultImpl.(Lmoe/shizuku/server/IRemoteProcess;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (impl == null ? IntPtr.Zero : ((global::Java.Lang.Object) impl).Handle);
					bool __result = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
					return __result;
				} finally {
					// impl must stay reachable until Java has taken its reference.
					GC.KeepAlive (impl);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Alive has no Java body here, so this handler is how a Java caller reaches the
			/// subclass's Alive.
			/// </summary>
			static Delegate GetAliveHandler ()
			{
				if (cb_alive == null)
					cb_alive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Alive);
				return cb_alive;
			}

			static bool n_Alive (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Alive ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Each subclass must implement this; the connector name in Register links Java's alive
			/// to the override.
			/// </summary>
			[Register ("alive", "()Z", "GetAliveHandler")]
			public abstract bool Alive ();

#pragma warning disable 0169
			/// <summary>
			/// Same cached-delegate pattern for destroy, whose V marks a void return.
			/// </summary>
			static Delegate GetDestroyHandler ()
			{
				if (cb_destroy == null)
					cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
				return cb_destroy;
			}

			static void n_Destroy (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// No result to marshal; control returns to Java once the managed Destroy finishes.
				__this.Destroy ();
			}
#pragma warning restore 0169

			[Register ("destroy", "()V", "GetDestroyHandler")]
			public abstract void Destroy ();

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for exitValue, returning an int.
			/// </summary>
			static Delegate GetExitValueHandler ()
			{
				if (cb_exitValue == null)
					cb_exitValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ExitValue);
				return cb_exitValue;
			}

			static int n_ExitValue (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ExitValue ();
			}
#pragma warning restore 0169

			[Register ("exitValue", "()I", "GetExitValueHandler")]
			public abstract int ExitValue ();

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for waitFor, with the same int-returning shape as exitValue.
			/// </summary>
			static Delegate GetWaitForHandler ()
			{
				if (cb_waitFor == null)
					cb_waitFor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WaitFor);
				return cb_waitFor;
			}

			static int n_WaitFor (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Java waits as long as the managed WaitFor blocks.
				return __this.WaitFor ();
			}
#pragma warning restore 0169

			[Register ("waitFor", "()I", "GetWaitForHandler")]
			public abstract int WaitFor ();

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for waitForTimeout, taking a long and a string and returning a
			/// boolean.
			/// </summary>
			static Delegate GetWaitForTimeout_JLjava_lang_String_Handler ()
			{
				if (cb_waitForTimeout_JLjava_lang_String_ == null)
					cb_waitForTimeout_JLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_WaitForTimeout_JLjava_lang_String_);
				return cb_waitForTimeout_JLjava_lang_String_;
			}

			static bool n_WaitForTimeout_JLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string without taking its reference; a Java null stays null
				// despite the !.
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// p0 is the long timeout, passed as is; p1 is the unit string from Java.
				bool __result = __this.WaitForTimeout (p0, p1!);
				return __result;
			}
#pragma warning restore 0169

			/// <summary>
			/// Receives exactly what Java passed: a long and a unit string that may be null.
			/// </summary>
			[Register ("waitForTimeout", "(JLjava/lang/String;)Z", "GetWaitForTimeout_JLjava_lang_String_Handler")]
			public abstract bool WaitForTimeout (long p0, string? p1);

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getErrorStream; an object return needs a reference handed back.
			/// </summary>
			static Delegate GetGetErrorStreamHandler ()
			{
				if (cb_getErrorStream == null)
					cb_getErrorStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorStream);
				return cb_getErrorStream;
			}

			static IntPtr n_GetErrorStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The subclass's stream object is returned to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.ErrorStream);
			}
#pragma warning restore 0169

			/// <summary>
			/// The Register attribute sits on the getter because Java calls getErrorStream;
			/// subclasses override the property.
			/// </summary>
			public abstract global::Android.OS.ParcelFileDescriptor ErrorStream {
				[Register ("getErrorStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetErrorStreamHandler")]
				get;
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getInputStream.
			/// </summary>
			static Delegate GetGetInputStreamHandler ()
			{
				if (cb_getInputStream == null)
					cb_getInputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInputStream);
				return cb_getInputStream;
			}

			static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InputStream);
			}
#pragma warning restore 0169

			/// <summary>
			/// Subclasses override this property to answer Java getInputStream calls.
			/// </summary>
			public abstract global::Android.OS.ParcelFileDescriptor InputStream {
				[Register ("getInputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetInputStreamHandler")]
				get;
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for getOutputStream.
			/// </summary>
			static Delegate GetGetOutputStreamHandler ()
			{
				if (cb_getOutputStream == null)
					cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
				return cb_getOutputStream;
			}

			static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessStub __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.OutputStream);
			}
#pragma warning restore 0169

			/// <summary>
			/// Subclasses override this property to answer Java getOutputStream calls.
			/// </summary>
			public abstract global::Android.OS.ParcelFileDescriptor OutputStream {
				[Register ("getOutputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetOutputStreamHandler")]
				get;
			}

			/// <summary>
			/// Delegate caches for the handlers above; each stays null until Java first asks for
			/// it.
			/// </summary>
			static Delegate? cb_asBinder;
			static Delegate? cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
			static Delegate? cb_alive;
			static Delegate? cb_destroy;
			static Delegate? cb_exitValue;
			static Delegate? cb_waitFor;
			static Delegate? cb_waitForTimeout_JLjava_lang_String_;
			static Delegate? cb_getErrorStream;
			static Delegate? cb_getInputStream;
			static Delegate? cb_getOutputStream;
	}
}
