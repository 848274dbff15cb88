// Stand-in for Mono.Android's bindings of android.os binder types (IBinder, IInterface, Binder,
// Parcel, Bundle, ParcelFileDescriptor, Parcelable) and java.io.FileDescriptor: bound the way the
// real bindings are, so each call goes to the stand-in Java side (JavaSide/AndroidOs.cs). Parcel
// and Bundle read and write the Java object's contents directly. There are no file descriptors:
// a ParcelFileDescriptor or FileDescriptor holds a stream, which ParcelFileDescriptor.Stream gives.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using StandIn;
using JavaSide;

namespace Android.OS
{
	public enum TransactionFlags { None = 0, Oneway = 1 }

	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	public class RemoteException : Java.Lang.Exception { public RemoteException (string message) : base (message) { } }
	public class DeadObjectException : RemoteException { public DeadObjectException (string message) : base (message) { } }

	[Register ("android/os/IInterface", "", "")]
	public interface IInterface : IJavaObject, IJavaPeerable
	{
		[Register ("asBinder", "()Landroid/os/IBinder;", "")]
		IBinder AsBinder ();
	}

	[Register ("android/os/IBinder", "", "")]
	public interface IBinder : IJavaObject, IJavaPeerable
	{
		string InterfaceDescriptor { get; }
		bool IsBinderAlive { get; }
		bool PingBinder ();
		IInterface QueryLocalInterface (string descriptor);
		bool Transact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags);
		void LinkToDeath (IBinderDeathRecipient recipient, int flags);
		bool UnlinkToDeath (IBinderDeathRecipient recipient, int flags);
		void Dump (Java.IO.FileDescriptor fd, string [] args);
		void DumpAsync (Java.IO.FileDescriptor fd, string [] args);
	}

	[Register ("android/os/IBinder$DeathRecipient", "", "Android.OS.IBinderDeathRecipientInvoker")]
	public interface IBinderDeathRecipient : IJavaObject, IJavaPeerable
	{
		[Register ("binderDied", "()V", "GetBinderDiedHandler:Android.OS.IBinderDeathRecipientInvoker, Mono.Android")]
		void BinderDied ();
	}

	[Register ("android/os/IBinder$DeathRecipient", DoNotGenerateAcw = true)]
	internal class IBinderDeathRecipientInvoker : Java.Lang.Object, IBinderDeathRecipient
	{
		static Delegate cb_binderDied;

		public IBinderDeathRecipientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		static Delegate GetBinderDiedHandler () => cb_binderDied ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BinderDied);

		static void n_BinderDied (IntPtr jnienv, IntPtr native__this) => GetObject<IBinderDeathRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BinderDied ();

		public void BinderDied () => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (JNIEnv.GetObjectClass (Handle), "binderDied", "()V"));
	}

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public class Binder : Java.Lang.Object, IBinder
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/os/Binder", typeof (Binder));
		static Delegate cb_onTransact, cb_dump;

		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public unsafe Binder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			var r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>A call to the Java Binder's own implementation.</summary>
		object Java (string key, params object [] args) => _members.InstanceMethods.Call (key, this, true, args);

		public string InterfaceDescriptor => Vm.String (Java ("getInterfaceDescriptor.()Ljava/lang/String;"));

		public bool IsBinderAlive => (bool) Java ("isBinderAlive.()Z");

		public bool PingBinder () => (bool) Java ("pingBinder.()Z");

		public IInterface QueryLocalInterface (string descriptor)
			=> GetObject<IInterface> (Vm.NewRef (Java ("queryLocalInterface.(Ljava/lang/String;)Landroid/os/IInterface;", new JavaString (descriptor)) as JavaObject), JniHandleOwnership.TransferLocalRef);

		public bool Transact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
			=> (bool) Java ("transact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", code, Vm.Deref (data), Vm.Deref (reply), (int) flags);

		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
			=> cb_onTransact ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact);

		static bool n_OnTransact (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int flags)
			=> GetObject<Binder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTransact (code,
				GetObject<Parcel> (native_data, JniHandleOwnership.DoNotTransfer), GetObject<Parcel> (native_reply, JniHandleOwnership.DoNotTransfer), (TransactionFlags) flags);

		[Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		protected virtual unsafe bool OnTransact (int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [4];
			args [0] = new JniArgumentValue (code);
			args [1] = new JniArgumentValue (data?.Handle ?? IntPtr.Zero);
			args [2] = new JniArgumentValue (reply?.Handle ?? IntPtr.Zero);
			args [3] = new JniArgumentValue ((int) flags);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", this, args);
		}

		public void LinkToDeath (IBinderDeathRecipient recipient, int flags)
			=> Java ("linkToDeath.(Landroid/os/IBinder$DeathRecipient;I)V", Vm.Deref (recipient), flags);

		public bool UnlinkToDeath (IBinderDeathRecipient recipient, int flags)
			=> (bool) Java ("unlinkToDeath.(Landroid/os/IBinder$DeathRecipient;I)Z", Vm.Deref (recipient), flags);

		static Delegate GetDump_Ljava_io_FileDescriptor_arrayLjava_lang_String_Handler ()
			=> cb_dump ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Dump);

		static void n_Dump (IntPtr jnienv, IntPtr native__this, IntPtr native_fd, IntPtr native_args)
			=> GetObject<Binder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dump (GetObject<Java.IO.FileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer),
				(string []) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (string)));

		[Register ("dump", "(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", "GetDump_Ljava_io_FileDescriptor_arrayLjava_lang_String_Handler")]
		public virtual void Dump (Java.IO.FileDescriptor fd, string [] args)
			=> _members.InstanceMethods.Call ("dump.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", this, false, Vm.Deref (fd), JavaArray.Of (args));

		public void DumpAsync (Java.IO.FileDescriptor fd, string [] args)
			=> Java ("dumpAsync.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", Vm.Deref (fd), JavaArray.Of (args));
	}

	/// <summary>A parcel holds values in order; a read takes the next one.</summary>
	[Register ("android/os/Parcel", DoNotGenerateAcw = true)]
	public sealed class Parcel : Java.Lang.Object
	{
		internal Parcel (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		Parcel () { }

		/// <summary>
		/// Each call makes a new parcel. Android hands out parcels from a pool and expects Recycle
		/// when done, which this stub does not have.
		/// </summary>
		public static Parcel Obtain () => new Parcel ();

		ParcelData Data => (ParcelData) Vm.Deref (Handle).State;

		public void SetDataPosition (int pos) => Data.Position = pos;

		public void WriteString (string val) => Data.Write (val);
		/// <summary>
		/// The next stored value is cast to string, so a read that meets a value of another type
		/// throws InvalidCastException. Android's Parcel reads whatever bytes lie at the position
		/// without checking what was written there.
		/// </summary>
		public string ReadString () => (string) Data.Read ();
	}

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		internal Bundle (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Bundle () { }

		Dictionary<string, object> Map => BundleData.Of (Vm.Deref (Handle));

		/// <summary>
		/// Each get and put locks the map, so calls from several threads do not corrupt it.
		/// Android's Bundle takes no such lock and is not safe for concurrent use.
		/// </summary>
		object Get (string key) { lock (Map) return Map.TryGetValue (key, out var v) ? v : null; }
		void Put (string key, object value) { lock (Map) Map [key] = value; }

		public int GetInt (string key, int defaultValue = 0) => Get (key) is int v ? v : defaultValue;
		public void PutInt (string key, int value) => Put (key, value);
		public bool GetBoolean (string key, bool defaultValue = false) => Get (key) is bool v ? v : defaultValue;
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutString (string key, string value) => Put (key, value);
	}

	/// <summary>A stream of the device, such as a process's standard input or output.</summary>
	[Register ("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
	public class ParcelFileDescriptor : Java.Lang.Object
	{
		protected ParcelFileDescriptor (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public System.IO.Stream Stream => (System.IO.Stream) Vm.Deref (Handle).State;
	}

	[Register ("android/os/Parcelable", "", "")]
	public interface IParcelable : IJavaObject, IJavaPeerable
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	[Register ("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
	public interface IParcelableCreator : IJavaObject, IJavaPeerable
	{
		Java.Lang.Object CreateFromParcel (Parcel source);
	}

	[Register ("android/os/Parcelable$Creator", DoNotGenerateAcw = true)]
	internal class IParcelableCreatorInvoker : Java.Lang.Object, IParcelableCreator
	{
		public IParcelableCreatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Java.Lang.Object CreateFromParcel (Parcel source)
		{
			var created = Vm.Call (Vm.Deref (Handle), "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", Vm.Deref (source));
			return GetObject<Java.Lang.Object> (Vm.NewRef (created as JavaObject), JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Java.IO
{
	[Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
	public class FileDescriptor : Java.Lang.Object
	{
		/// <summary>A descriptor over a stream of the caller's.</summary>
		public FileDescriptor (System.IO.Stream stream) { Vm.Deref (Handle).State = stream; }
		protected FileDescriptor (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
