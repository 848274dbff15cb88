/*
 * Exposes the Java interface moe/shizuku/server/IShizukuApplication to managed code over JNI. It
 * has three void methods: one takes a Bundle, one an int and a Bundle, and one three ints around a
 * string. Register attributes map each member to its Java name, JNI signature and a handler getter
 * on IShizukuApplicationInvoker. Outbound calls on the invoker look up method IDs on first use and
 * pass arguments in stack-allocated JValue arrays. Inbound n_ callbacks unwrap JNI handles into
 * managed Bundle and string values before calling a managed implementation.
 */
using Android.Runtime;
using Android.OS;
using System;

namespace Moe.Shizuku.Server
{
    [Register("moe/shizuku/server/IShizukuApplication", "", "Moe.Shizuku.Server.IShizukuApplicationInvoker")]
    public interface IShizukuApplication : IInterface
    {
        [Register("bindApplication", "(Landroid/os/Bundle;)V", "GetBindApplication_Landroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuApplicationInvoker, Xam.Shizuku.AIDL")]
        void BindApplication(Bundle p0);

        [Register("dispatchRequestPermissionResult", "(ILandroid/os/Bundle;)V", "GetDispatchRequestPermissionResult_ILandroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuApplicationInvoker, Xam.Shizuku.AIDL")]
        void DispatchRequestPermissionResult(int p0, Bundle p1);

        /// <summary>
        /// (IILjava/lang/String;I)V reads as int, int, String, int, returning nothing, which
        /// matches the four C# parameters in order.
        /// </summary>
        [Register("showPermissionConfirmation", "(IILjava/lang/String;I)V", "GetShowPermissionConfirmation_IILjava_lang_String_IHandler:Moe.Shizuku.Server.IShizukuApplicationInvoker, Xam.Shizuku.AIDL")]
        void ShowPermissionConfirmation(int p0, int p1, string p2, int p3);

    }

	/// <summary>
	/// Wraps Java objects that already implement the interface, so no Java callable wrapper is
	/// emitted.
	/// </summary>
	[Register ("moe/shizuku/server/IShizukuApplication", DoNotGenerateAcw=true)]
	internal class IShizukuApplicationInvoker : global::Java.Lang.Object, global::Moe.Shizuku.Server.IShizukuApplication {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/server/IShizukuApplication", typeof (IShizukuApplicationInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, used by every method-ID lookup
		/// and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Moe.Shizuku.Server.IShizukuApplication GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before base construction when the handle's object does not
		/// implement IShizukuApplication.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "moe.shizuku.server.IShizukuApplication"));
			return handle;
		}

		/// <summary>
		/// Zeroing after release keeps a repeated Dispose from deleting the global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IShizukuApplicationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one and then
			// freed right away, so nothing leaks from the JNI frame.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed bindApplication path, built on first request.
		/// </summary>
		static Delegate cb_bindApplication_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetBindApplication_Landroid_os_Bundle_Handler ()
		{
			if (cb_bindApplication_Landroid_os_Bundle_ == null)
				cb_bindApplication_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BindApplication_Landroid_os_Bundle_);
			return cb_bindApplication_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Called from Java. Neither the receiver nor the Bundle reference is taken over, because
		/// both stay owned by the Java caller.
		/// </summary>
		static void n_BindApplication_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Moe.Shizuku.Server.IShizukuApplication __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.BindApplication (p0);
		}
#pragma warning restore 0169

		IntPtr id_bindApplication_Landroid_os_Bundle_;

		public unsafe void BindApplication (global::Android.OS.Bundle p0)
		{
			if (id_bindApplication_Landroid_os_Bundle_ == IntPtr.Zero)
				id_bindApplication_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "bindApplication", "(Landroid/os/Bundle;)V");
			// One JValue slot for the single Bundle argument.
			JValue* __args = stackalloc JValue [1];
			// A null Bundle is passed as IntPtr.Zero, so the Java method receives null instead of
			// the call failing on a missing handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_bindApplication_Landroid_os_Bundle_, __args);
		}

		static Delegate cb_dispatchRequestPermissionResult_ILandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetDispatchRequestPermissionResult_ILandroid_os_Bundle_Handler ()
		{
			if (cb_dispatchRequestPermissionResult_ILandroid_os_Bundle_ == null)
				cb_dispatchRequestPermissionResult_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_DispatchRequestPermissionResult_ILandroid_os_Bundle_);
			return cb_dispatchRequestPermissionResult_ILandroid_os_Bundle_;
		}

		/// <summary>
		/// The int passes through unchanged; only the Bundle handle needs wrapping as a managed
		/// object.
		/// </summary>
		static void n_DispatchRequestPermissionResult_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Moe.Shizuku.Server.IShizukuApplication __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DispatchRequestPermissionResult (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_dispatchRequestPermissionResult_ILandroid_os_Bundle_;

		public unsafe void DispatchRequestPermissionResult (int p0, global::Android.OS.Bundle p1)
		{
			if (id_dispatchRequestPermissionResult_ILandroid_os_Bundle_ == IntPtr.Zero)
				id_dispatchRequestPermissionResult_ILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "dispatchRequestPermissionResult", "(ILandroid/os/Bundle;)V");
			// Slot order follows the signature (ILandroid/os/Bundle;): the int first, then the
			// Bundle handle or IntPtr.Zero.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dispatchRequestPermissionResult_ILandroid_os_Bundle_, __args);
		}

		static Delegate cb_showPermissionConfirmation_IILjava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetShowPermissionConfirmation_IILjava_lang_String_IHandler ()
		{
			if (cb_showPermissionConfirmation_IILjava_lang_String_I == null)
				cb_showPermissionConfirmation_IILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, int>) n_ShowPermissionConfirmation_IILjava_lang_String_I);
			return cb_showPermissionConfirmation_IILjava_lang_String_I;
		}

		/// <summary>
		/// Only the third argument is a reference; the three ints arrive as plain values.
		/// </summary>
		static void n_ShowPermissionConfirmation_IILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3)
		{
			global::Moe.Shizuku.Server.IShizukuApplication __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The string is copied into managed form, and the Java caller keeps its reference.
			string p2 = Android.Runtime.JNIEnv.GetString (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ShowPermissionConfirmation (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_showPermissionConfirmation_IILjava_lang_String_I;

		public unsafe void ShowPermissionConfirmation (int p0, int p1, string p2, int p3)
		{
			if (id_showPermissionConfirmation_IILjava_lang_String_I == IntPtr.Zero)
				id_showPermissionConfirmation_IILjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "showPermissionConfirmation", "(IILjava/lang/String;I)V");
			// This local string reference has to outlive CallVoidMethod, so it is deleted only
			// after the call returns.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Four slots match the signature. For example, ShowPermissionConfirmation(1, 2, s, 3)
			// fills them as 1, 2, the handle for s, then 3.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showPermissionConfirmation_IILjava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// AsBinder comes from IInterface; it is bridged the same way as the other members.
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
			global::Moe.Shizuku.Server.IShizukuApplication __this = global::Java.Lang.Object.GetObject<global::Moe.Shizuku.Server.IShizukuApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		IntPtr id_asBinder;

		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The returned local binder reference is handed to the managed wrapper through
			// TransferLocalRef rather than deleted here.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}
	}
}
