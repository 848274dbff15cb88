/*
 * Binds a Java parcelable class that holds a single Android binder, so C# code can create it, read
 * and write its binder field, and send it through a `Parcel`. Field access and constructors go to
 * Java through the `_members` cache. `describeContents` and `writeToParcel` are exposed as
 * callbacks: Java reaches the managed overrides through the `Get…Handler` methods and their `n_…`
 * entry points. The static `CREATOR` field is read from Java and used when the object is rebuilt
 * from a parcel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Moe.Shizuku.Api
{
	[Register ("moe/shizuku/api/BinderContainer", DoNotGenerateAcw = true)]
	public class BinderContainer : Java.Lang.Object, IParcelable
	{
		/// <summary>
		/// Caches the Java class handle and the field and method IDs, looked up by JNI name and
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("moe/shizuku/api/BinderContainer", typeof (BinderContainer));

		/// <summary>
		/// Callback delegates are built on first use and then reused.
		/// </summary>
		static Delegate cb_describeContents;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

		[Register ("binder")]
		public IBinder Binder {
			get {
				const string fieldId = "binder.Landroid/os/IBinder;";

				// Reads the Java `binder` field on each access; no value is cached on the managed
				// side.
				JniObjectReference value = _members.InstanceFields.GetObjectValue (fieldId, this);
				return Java.Lang.Object.GetObject<IBinder> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string fieldId = "binder.Landroid/os/IBinder;";

				// Makes a temporary local reference to the new value. The Java field keeps its own
				// reference after `SetValue`, so the temporary one is freed in `finally`.
				IntPtr nativeValue = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (fieldId, this, new JniObjectReference (nativeValue));
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		[Register ("CREATOR")]
		public static IParcelableCreator Creator {
			get {
				const string fieldId = "CREATOR.Landroid/os/Parcelable$Creator;";

				// Reads the static `CREATOR` field, which Android uses to rebuild instances from a
				// `Parcel`.
				JniObjectReference value = _members.StaticFields.GetObjectValue (fieldId);
				return Java.Lang.Object.GetObject<IParcelableCreator> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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
		/// Wraps an existing Java object; `transfer` controls ownership of the reference.
		/// </summary>
		protected BinderContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/os/IBinder;)V", "")]
		public unsafe BinderContainer (IBinder binder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/os/IBinder;)V";

			// When a Java object already backs this instance, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (binder == null ? IntPtr.Zero : ((Java.Lang.Object) binder).Handle);
				// Creates the Java object with the binder argument, adopts the local reference,
				// then runs the constructor.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				GC.KeepAlive (binder);
			}
		}

		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe BinderContainer (Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/os/Parcel;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (@in == null ? IntPtr.Zero : ((Java.Lang.Object) @in).Handle);
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				GC.KeepAlive (@in);
			}
		}

		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_DescribeContents));
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr nativeThis)
		{
			// Finds the managed peer without taking ownership, then calls the possibly overridden
			// `DescribeContents`.
			BinderContainer container = Java.Lang.Object.GetObject<BinderContainer> (jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			return container.DescribeContents ();
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			int result = _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
			return result;
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_V (n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr nativeThis, IntPtr nativeDest, int nativeFlags)
		{
			BinderContainer container = Java.Lang.Object.GetObject<BinderContainer> (jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// Wraps the destination parcel without owning it, and casts the raw int flags to the
			// enum unchanged.
			Parcel dest = Java.Lang.Object.GetObject<Parcel> (nativeDest, JniHandleOwnership.DoNotTransfer);
			ParcelableWriteFlags flags = (ParcelableWriteFlags) nativeFlags;
			container.WriteToParcel (dest, flags);
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((Java.Lang.Object) dest).Handle);
				args [1] = new JniArgumentValue ((int) flags);
				// A virtual call, so a Java subclass's override of `writeToParcel` runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
			} finally {
				GC.KeepAlive (dest);
			}
		}
	}
}
