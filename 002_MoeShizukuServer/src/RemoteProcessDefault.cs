/*
 * Binds the Java class moe/shizuku/server/IRemoteProcess$Default to a managed peer that implements
 * IRemoteProcess. Each public member forwards through the shared _members table to the Java method
 * with the same name and signature, and wraps any returned object reference in a managed peer.
 * Calls also run the other way. Each member's Register attribute names a static Get…Handler
 * method, which hands the runtime a cached delegate to an n_ method. Java calls that n_ method, so
 * a managed subclass's override runs. The constructor must create or adopt the Java object before
 * any member is used, because every call targets that handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Moe.Shizuku.Server {
	/// <summary>
	/// The Register name ties this type to the Java class. DoNotGenerateAcw=true means no separate
	/// Java callable wrapper is emitted for it, because the named Java class is used as it is.
	/// </summary>
	[global::Android.Runtime.Register ("moe/shizuku/server/IRemoteProcess$Default", DoNotGenerateAcw=true)]
	public class RemoteProcessDefault : global::Java.Lang.Object, global::Moe.Shizuku.Server.IRemoteProcess {

		/// <summary>
		/// Resolves the Java class by name and looks up methods by "name.signature" keys such as
		/// "alive.()Z". Every call below goes through it, so a wrong name or signature fails only
		/// at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IRemoteProcess$Default", typeof (global::Moe.Shizuku.Server.RemoteProcessDefault));

			/// <summary>
			/// Hides the base class_ref with the handle of this Java class, taken from _members.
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

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base object which Java class and managed
			/// type count as this binding. The virtual calls below compare the instance's runtime
			/// type against them.
			/// </summary>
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
			/// Used by the runtime to wrap an existing Java object. transfer says whether this peer
			/// takes over the given reference or leaves it with the caller.
			/// </summary>
			protected RemoteProcessDefault (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe RemoteProcessDefault () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already set when this peer is being attached to a Java object that
				// exists. Going on would create a second Java object for the same peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// GetType() is passed so a managed subclass gets an instance of its own Java
					// counterpart rather than of the Default class. SetHandle adopts the local
					// reference before FinishCreateInstance runs the ()V constructor on that
					// object.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate on first request and caches it in cb_getErrorStream. The cache
			/// also keeps the delegate from being collected while native code holds it.
			/// CreateDelegate wraps n_GetErrorStream so a managed exception is raised in Java
			/// instead of crossing JNI unhandled.
			/// </summary>
			static Delegate GetGetErrorStreamHandler ()
			{
				if (cb_getErrorStream == null)
					cb_getErrorStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorStream);
				return cb_getErrorStream;
			}

			static IntPtr n_GetErrorStream (IntPtr jnienv, IntPtr native__this)
			{
				// The this reference belongs to the JNI call, so DoNotTransfer leaves it alone.
				// The result goes back as a new local reference for Java to own.
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.ErrorStream);
			}
#pragma warning restore 0169

			public virtual unsafe global::Android.OS.ParcelFileDescriptor ErrorStream {
				[Register ("getErrorStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetErrorStreamHandler")]
				get  {
					try {
						// When the runtime type is exactly RemoteProcessDefault, the Java method
						// is called virtually. For a managed subclass it is called non-virtually
						// on this class, so base.ErrorStream inside an override reaches Java
						// rather than looping back into the override.
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorStream.()Landroid/os/ParcelFileDescriptor;", this, null);
						// TransferLocalRef lets the returned wrapper own and release the local
						// reference; a Java null comes back as null.
						return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy, cached pattern as the error-stream handler, here for getInputStream.
			/// </summary>
			static Delegate GetGetInputStreamHandler ()
			{
				if (cb_getInputStream == null)
					cb_getInputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInputStream);
				return cb_getInputStream;
			}

			static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InputStream);
			}
#pragma warning restore 0169

			public virtual unsafe global::Android.OS.ParcelFileDescriptor InputStream {
				[Register ("getInputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetInputStreamHandler")]
				get  {
					try {
						// Reads the input stream from the Java object, with the same virtual or
						// non-virtual choice and reference ownership as ErrorStream.
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getInputStream.()Landroid/os/ParcelFileDescriptor;", this, null);
						return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Same cached-delegate pattern, for getOutputStream.
			/// </summary>
			static Delegate GetGetOutputStreamHandler ()
			{
				if (cb_getOutputStream == null)
					cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
				return cb_getOutputStream;
			}

			static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.OutputStream);
			}
#pragma warning restore 0169

			public virtual unsafe global::Android.OS.ParcelFileDescriptor OutputStream {
				[Register ("getOutputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetOutputStreamHandler")]
				get  {
					try {
						// Reads the output stream the same way as the other two stream getters.
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOutputStream.()Landroid/os/ParcelFileDescriptor;", this, null);
						return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The letters of the delegate type follow the JNI signature: two pointers for env and
			/// this, then the return code, here Z for the boolean of alive.
			/// </summary>
			static Delegate GetAliveHandler ()
			{
				if (cb_alive == null)
					cb_alive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Alive);
				return cb_alive;
			}

			/// <summary>
			/// A boolean needs no reference handling, so the managed Alive result goes straight
			/// back to Java.
			/// </summary>
			static bool n_Alive (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Alive ();
			}
#pragma warning restore 0169

			[Register ("alive", "()Z", "GetAliveHandler")]
			public virtual unsafe bool Alive ()
			{
				try {
					// Asks the Java object whether the process is alive. A subclass calling
					// base.Alive gets the Java answer through the non-virtual path.
					bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("alive.()Z", this, null);
					return __result;
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Returns the managed AsBinder result to Java as a fresh local reference.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder AsBinder ()
			{
				try {
					// The binder reference is wrapped with TransferLocalRef, so the wrapper
					// releases the local reference.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetDestroyHandler ()
			{
				if (cb_destroy == null)
					cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
				return cb_destroy;
			}

			static void n_Destroy (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Destroy ();
			}
#pragma warning restore 0169

			[Register ("destroy", "()V", "GetDestroyHandler")]
			public virtual unsafe void Destroy ()
			{
				try {
					// Nothing comes back, so no reference needs releasing after the call.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetExitValueHandler ()
			{
				if (cb_exitValue == null)
					cb_exitValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ExitValue);
				return cb_exitValue;
			}

			static int n_ExitValue (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ExitValue ();
			}
#pragma warning restore 0169

			[Register ("exitValue", "()I", "GetExitValueHandler")]
			public virtual unsafe int ExitValue ()
			{
				try {
					// Returns the int that the Java exitValue reports, unchanged.
					int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("exitValue.()I", this, null);
					return __result;
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetWaitForHandler ()
			{
				if (cb_waitFor == null)
					cb_waitFor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WaitFor);
				return cb_waitFor;
			}

			static int n_WaitFor (IntPtr jnienv, IntPtr native__this)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.WaitFor ();
			}
#pragma warning restore 0169

			[Register ("waitFor", "()I", "GetWaitForHandler")]
			public virtual unsafe int WaitFor ()
			{
				try {
					// Blocks for as long as the Java waitFor call blocks, then returns its int
					// unchanged.
					int __result = _members.InstanceMethods.InvokeVirtualInt32Method ("waitFor.()I", this, null);
					return __result;
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetWaitForTimeout_JLjava_lang_String_Handler ()
			{
				// PPJL_Z reads as env, this, a long, an object, returning a boolean, matching
				// (JLjava/lang/String;)Z.
				if (cb_waitForTimeout_JLjava_lang_String_ == null)
					cb_waitForTimeout_JLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_Z) n_WaitForTimeout_JLjava_lang_String_);
				return cb_waitForTimeout_JLjava_lang_String_;
			}

			static bool n_WaitForTimeout_JLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long timeout, IntPtr native_unit)
			{
				global::Moe.Shizuku.Server.RemoteProcessDefault __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.RemoteProcessDefault> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string without taking its reference. The !
				// only silences the nullable warning; a Java null still arrives as null.
				string? unit = JNIEnv.GetString (native_unit, JniHandleOwnership.DoNotTransfer)!;
				bool __result = __this.WaitForTimeout (timeout, unit);
				return __result;
			}
#pragma warning restore 0169

			[Register ("waitForTimeout", "(JLjava/lang/String;)Z", "GetWaitForTimeout_JLjava_lang_String_Handler")]
			public virtual unsafe bool WaitForTimeout (long timeout, string? unit)
			{
				// NewString makes a local reference that the finally block deletes whether the
				// call returns or throws. Without that, repeated calls from one long native frame
				// would pile up local references.
				IntPtr native_unit = JNIEnv.NewString (unit);
				try {
					// The two argument slots live on the stack for this call only. Their order
					// must match the signature: timeout (J) first, then unit.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (timeout);
					__args [1] = new JniArgumentValue (native_unit);
					bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("waitForTimeout.(JLjava/lang/String;)Z", this, __args);
					return __result;
				} finally {
					JNIEnv.DeleteLocalRef (native_unit);
				}
			}

			/// <summary>
			/// Delegate caches filled by the Get…Handler methods; each stays null until Java first
			/// asks for its handler.
			/// </summary>
			static Delegate? cb_getErrorStream;
			static Delegate? cb_getInputStream;
			static Delegate? cb_getOutputStream;
			static Delegate? cb_alive;
			static Delegate? cb_asBinder;
			static Delegate? cb_destroy;
			static Delegate? cb_exitValue;
			static Delegate? cb_waitFor;
			static Delegate? cb_waitForTimeout_JLjava_lang_String_;
	}
}
