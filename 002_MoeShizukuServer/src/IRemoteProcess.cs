/*
 * Exposes the Java interface moe/shizuku/server/IRemoteProcess to managed code through JNI. The
 * interface offers three ParcelFileDescriptor streams plus liveness, exit-value, wait, timed-wait
 * and destroy calls. Register attributes tie each member to a Java method name, a JNI signature
 * and a handler getter on IRemoteProcessInvoker. The invoker works in both directions: its
 * instance members call a wrapped Java object through method IDs looked up on first use, and its
 * static n_ callbacks let Java reach a managed implementation. The constructor checks the Java
 * type and holds the object's class as a global reference, which Dispose releases.
 */
using Android.Runtime;
using Android.OS;
using System;

namespace Moe.Shizuku.Server
{
    /// <summary>
    /// The third argument names IRemoteProcessInvoker as the type paired with this Java interface
    /// when a Java object must be wrapped for managed callers.
    /// </summary>
    [Register("moe/shizuku/server/IRemoteProcess", "", "Moe.Shizuku.Server.IRemoteProcessInvoker")]
    public interface IRemoteProcess : IInterface
    {
        ParcelFileDescriptor ErrorStream
        {
            // Each connector string is a handler getter name followed by the assembly-qualified
            // invoker type. The runtime calls that getter to get the delegate it registers as the
            // native side of getErrorStream.
            [Register("getErrorStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetErrorStreamHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
            get;
        }

        ParcelFileDescriptor InputStream
        {
            [Register("getInputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetInputStreamHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
            get;
        }

        ParcelFileDescriptor OutputStream
        {
            [Register("getOutputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetOutputStreamHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
            get;
        }

        [Register("alive", "()Z", "GetAliveHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        bool Alive();

        [Register("destroy", "()V", "GetDestroyHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        void Destroy();

        [Register("exitValue", "()I", "GetExitValueHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        int ExitValue();

        [Register("waitFor", "()I", "GetWaitForHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        int WaitFor();

        /// <summary>
        /// (JLjava/lang/String;)Z takes a long and then a String and returns boolean, and the C#
        /// parameters keep that order.
        /// </summary>
        [Register("waitForTimeout", "(JLjava/lang/String;)Z", "GetWaitForTimeout_JLjava_lang_String_Handler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        bool WaitForTimeout(long p0, string p1);

    }

	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is emitted for this class; it only wraps
	/// objects that already exist on the Java side.
	/// </summary>
	[Register ("moe/shizuku/server/IRemoteProcess", DoNotGenerateAcw=true)]
	internal class IRemoteProcessInvoker : global::Java.Lang.Object, global::Moe.Shizuku.Server.IRemoteProcess {

		/// <summary>
		/// Peer metadata shared by all instances; java_class_ref, JniPeerMembers and ThresholdType
		/// all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IRemoteProcess", typeof (IRemoteProcessInvoker));

		/// <summary>
		/// Class handle of the interface itself, used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Points the base class at the wrapped instance's runtime class rather than the interface
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it and
		/// Dispose clears it, and every GetMethodID lookup below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a JNI handle; transfer says whether the caller's reference
		/// is taken over.
		/// </summary>
		public static global::Moe.Shizuku.Server.IRemoteProcess GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle to an object that does not implement the
		/// interface throws InvalidCastException naming both types instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "moe.shizuku.server.IRemoteProcess"));
			return handle;
		}

		/// <summary>
		/// The reference is released and zeroed before base disposal, so a second Dispose finds
		/// IntPtr.Zero and does not delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRemoteProcessInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference for the object's lifetime, and the local
			// one is deleted at once.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the delegate for the Java-to-managed path of getErrorStream; it is built on the
		/// first request and reused after that.
		/// </summary>
		static Delegate cb_getErrorStream;
#pragma warning disable 0169
		static Delegate GetGetErrorStreamHandler ()
		{
			if (cb_getErrorStream == null)
				cb_getErrorStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorStream);
			return cb_getErrorStream;
		}

		/// <summary>
		/// Called from Java. It resolves the managed object behind native__this without taking the
		/// caller's reference, reads the property, and returns the result as a new local handle for
		/// Java.
		/// </summary>
		static IntPtr n_GetErrorStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorStream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getErrorStream;

		public unsafe global::Android.OS.ParcelFileDescriptor ErrorStream {
			get {
				if (id_getErrorStream == IntPtr.Zero)
					id_getErrorStream = JNIEnv.GetMethodID (class_ref, "getErrorStream", "()Landroid/os/ParcelFileDescriptor;");
				// TransferLocalRef gives the local reference returned by CallObjectMethod to the
				// new wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getErrorStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Follows the same cache-then-create pattern as the error stream, for getInputStream.
		/// </summary>
		static Delegate cb_getInputStream;
#pragma warning disable 0169
		static Delegate GetGetInputStreamHandler ()
		{
			if (cb_getInputStream == null)
				cb_getInputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInputStream);
			return cb_getInputStream;
		}

		static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InputStream);
		}
#pragma warning restore 0169

		IntPtr id_getInputStream;

		public unsafe global::Android.OS.ParcelFileDescriptor InputStream {
			get {
				if (id_getInputStream == IntPtr.Zero)
					id_getInputStream = JNIEnv.GetMethodID (class_ref, "getInputStream", "()Landroid/os/ParcelFileDescriptor;");
				return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern again, for getOutputStream.
		/// </summary>
		static Delegate cb_getOutputStream;
#pragma warning disable 0169
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutputStream);
			return cb_getOutputStream;
		}

		static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OutputStream);
		}
#pragma warning restore 0169

		IntPtr id_getOutputStream;

		public unsafe global::Android.OS.ParcelFileDescriptor OutputStream {
			get {
				if (id_getOutputStream == IntPtr.Zero)
					id_getOutputStream = JNIEnv.GetMethodID (class_ref, "getOutputStream", "()Landroid/os/ParcelFileDescriptor;");
				return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getOutputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_alive;
#pragma warning disable 0169
		static Delegate GetAliveHandler ()
		{
			if (cb_alive == null)
				cb_alive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Alive);
			return cb_alive;
		}

		/// <summary>
		/// Returns a primitive directly, so unlike the stream callbacks there is no handle to
		/// convert.
		/// </summary>
		static bool n_Alive (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Alive ();
		}
#pragma warning restore 0169

		IntPtr id_alive;

		/// <summary>
		/// Primitive results come back through CallBooleanMethod or CallIntMethod, with no wrapper
		/// or reference to manage.
		/// </summary>
		public unsafe bool Alive ()
		{
			if (id_alive == IntPtr.Zero)
				id_alive = JNIEnv.GetMethodID (class_ref, "alive", "()Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_alive);
		}

		static Delegate cb_exitValue;
#pragma warning disable 0169
		static Delegate GetExitValueHandler ()
		{
			if (cb_exitValue == null)
				cb_exitValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ExitValue);
			return cb_exitValue;
		}

		static int n_ExitValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ExitValue ();
		}
#pragma warning restore 0169

		IntPtr id_exitValue;

		public unsafe int ExitValue ()
		{
			if (id_exitValue == IntPtr.Zero)
				id_exitValue = JNIEnv.GetMethodID (class_ref, "exitValue", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_exitValue);
		}

		static Delegate cb_waitFor;
#pragma warning disable 0169
		static Delegate GetWaitForHandler ()
		{
			if (cb_waitFor == null)
				cb_waitFor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_WaitFor);
			return cb_waitFor;
		}

		static int n_WaitFor (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.WaitFor ();
		}
#pragma warning restore 0169

		IntPtr id_waitFor;

		public unsafe int WaitFor ()
		{
			if (id_waitFor == IntPtr.Zero)
				id_waitFor = JNIEnv.GetMethodID (class_ref, "waitFor", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_waitFor);
		}

		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Void callback: the managed Destroy runs and nothing is handed back to Java.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		IntPtr id_destroy;

		public unsafe void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_destroy);
		}

		static Delegate cb_waitForTimeout_JLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWaitForTimeout_JLjava_lang_String_Handler ()
		{
			if (cb_waitForTimeout_JLjava_lang_String_ == null)
				cb_waitForTimeout_JLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, bool>) n_WaitForTimeout_JLjava_lang_String_);
			return cb_waitForTimeout_JLjava_lang_String_;
		}

		/// <summary>
		/// native_p1 arrives as a JNI string handle and is turned into a managed string before the
		/// call.
		/// </summary>
		static bool n_WaitForTimeout_JLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetString copies the characters into a managed string; DoNotTransfer leaves the
			// caller's reference with Java.
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.WaitForTimeout (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_waitForTimeout_JLjava_lang_String_;

		public unsafe bool WaitForTimeout (long p0, string p1)
		{
			if (id_waitForTimeout_JLjava_lang_String_ == IntPtr.Zero)
				id_waitForTimeout_JLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "waitForTimeout", "(JLjava/lang/String;)Z");
			// NewString creates a local reference that must stay alive through the call, so it is
			// deleted only after CallBooleanMethod returns. For example, WaitForTimeout(500, s)
			// puts 500 in slot 0 and the handle for s in slot 1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The stack-allocated array holds exactly the two JValues the signature expects.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_waitForTimeout_JLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// AsBinder comes from IInterface, not from the Register list above, but follows the same
		/// callback, cached-delegate and lazy method-ID pattern.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IRemoteProcess __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IRemoteProcess> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;

		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}
	}
}
