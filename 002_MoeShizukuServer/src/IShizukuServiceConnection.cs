/*
 * Binds the Java callback interface moe.shizuku.server.IShizukuServiceConnection, with Connected
 * and Died, and defines the invoker that wraps Java objects implementing it. Calls made from C# go
 * through the invoker's public methods. Each one looks up its Java method ID once, caches it on
 * the instance, and calls through JNI on the wrapped handle. Calls made from Java reach managed
 * implementations through the static Get…Handler connectors. These build each delegate once, and
 * its n_… target finds the managed peer for the native `this` and forwards the call. The invoker
 * holds a global reference to the wrapped object's class from construction until Dispose, and
 * every method-ID lookup uses it.
 */
using System;
using Android.Runtime;
using Android.OS;

namespace Moe.Shizuku.Server
{
	[Register("moe/shizuku/server/IShizukuServiceConnection", "", "Moe.Shizuku.Server.IShizukuServiceConnectionInvoker")]
	public interface IShizukuServiceConnection : Android.OS.IInterface
	{
		[Register("connected", "(Landroid/os/IBinder;)V", "GetConnected_Landroid_os_IBinder_Handler:Moe.Shizuku.Server.IShizukuServiceConnectionInvoker, Xam.Shizuku.AIDL")]
		void Connected(IBinder service);

		[Register("died", "()V", "GetDiedHandler:Moe.Shizuku.Server.IShizukuServiceConnectionInvoker, Xam.Shizuku.AIDL")]
		void Died();
	}

	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper being generated, since this class only
	/// wraps Java objects that already exist.
	/// </summary>
	[Register ("moe/shizuku/server/IShizukuServiceConnection", DoNotGenerateAcw=true)]
	internal class IShizukuServiceConnectionInvoker : global::Java.Lang.Object, global::Moe.Shizuku.Server.IShizukuServiceConnection {

		/// <summary>
		/// Built once per type from the Java type name; java_class_ref and ThresholdType both read
		/// from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IShizukuServiceConnection", typeof (IShizukuServiceConnectionInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of this particular wrapped object, not the interface class in
		/// java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global JNI reference, so it stays valid across calls and threads until Dispose deletes
		/// it and resets it to zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// transfer says whether the returned wrapper takes ownership of handle, for example by
		/// deleting a local reference it was given.
		/// </summary>
		public static global::Moe.Shizuku.Server.IShizukuServiceConnection GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before base(...), so a handle whose object does
		/// not implement the Java interface throws InvalidCastException before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "moe.shizuku.server.IShizukuServiceConnection"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check, plus resetting to zero, makes a second Dispose skip DeleteGlobalRef
			// instead of deleting the same reference twice.
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IShizukuServiceConnectionInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame, so it is promoted to a global reference and the local one is freed right
			// away.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached statically, so the delegate is created once and reused for every registration.
		/// </summary>
		static Delegate cb_connected_Landroid_os_IBinder_;
#pragma warning disable 0169
		static Delegate GetConnected_Landroid_os_IBinder_Handler ()
		{
			if (cb_connected_Landroid_os_IBinder_ == null)
				cb_connected_Landroid_os_IBinder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Connected_Landroid_os_IBinder_);
			return cb_connected_Landroid_os_IBinder_;
		}

		/// <summary>
		/// DoNotTransfer is used because the Java caller still owns native__this and native_p0, so
		/// the wrappers must not delete them.
		/// </summary>
		static void n_Connected_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Moe.Shizuku.Server.IShizukuServiceConnection __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder p0 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Connected (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the ID has not been looked up yet; the first Connected call fills it in.
		/// </summary>
		IntPtr id_connected_Landroid_os_IBinder_;

		public unsafe void Connected (global::Android.OS.IBinder p0)
		{
			if (id_connected_Landroid_os_IBinder_ == IntPtr.Zero)
				id_connected_Landroid_os_IBinder_ = JNIEnv.GetMethodID (class_ref, "connected", "(Landroid/os/IBinder;)V");
			JValue* __args = stackalloc JValue [1];
			// A null binder is passed as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connected_Landroid_os_IBinder_, __args);
		}

		static Delegate cb_died;
#pragma warning disable 0169
		static Delegate GetDiedHandler ()
		{
			if (cb_died == null)
				cb_died = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Died);
			return cb_died;
		}

		static void n_Died (IntPtr jnienv, IntPtr native__this)
		{
			global::Moe.Shizuku.Server.IShizukuServiceConnection __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Died ();
		}
#pragma warning restore 0169

		IntPtr id_died;

		public unsafe void Died ()
		{
			if (id_died == IntPtr.Zero)
				id_died = JNIEnv.GetMethodID (class_ref, "died", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_died);
		}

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
			global::Moe.Shizuku.Server.IShizukuServiceConnection __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuServiceConnection> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the managed result, since a
			// managed object cannot be returned over JNI directly.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;

		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// CallObjectMethod returns a local reference, and TransferLocalRef lets the resulting
			// wrapper take ownership of it and release it.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}
	}
}
