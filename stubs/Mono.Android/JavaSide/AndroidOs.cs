// Stand-in for the Java side of android.os.Binder, Parcel, Bundle and ParcelFileDescriptor and of
// java.io.FileDescriptor, InputStream and OutputStream: written from the calls the bindings make.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using StandIn;

namespace JavaSide
{
	/// <summary>The contents of a Parcel: values in order, read and written at a position.</summary>
	public sealed class ParcelData
	{
		public readonly List<object> Values = new List<object> ();
		public int Position;

		public void Write (object value)
		{
			lock (Values) {
				if (Position < Values.Count)
					Values [Position] = value;
				else
					Values.Add (value);
				Position++;
			}
		}

		public object Read ()
		{
			lock (Values)
				return Position < Values.Count ? Values [Position++] : null;
		}

		public void Enforce (string descriptor)
		{
			if (Read () as string != descriptor)
				throw new Java.Lang.SecurityException ("Binder invocation to an incorrect interface");
		}

		/// <summary>A reply starts with null, or with the exception the call ended in.</summary>
		public void ReadException ()
		{
			if (Read () is Exception e)
				throw e;
		}

		/// <summary>Writes the values of another parcel from offset on, as appendFrom does.</summary>
		public void AppendFrom (ParcelData other, int offset)
		{
			object [] values;
			lock (other.Values)
				values = other.Values.Skip (offset).ToArray ();
			foreach (var v in values)
				Write (v);
		}

		public static ParcelData Of (object parcel) => (ParcelData) ((JavaObject) parcel)?.State;
	}

	/// <summary>The contents of a Bundle: values by key.</summary>
	public static class BundleData
	{
		public static Dictionary<string, object> Of (object bundle) => (Dictionary<string, object>) ((JavaObject) bundle)?.State;

		public static object Get (object bundle, string key) => Of (bundle) is var map && map != null && map.TryGetValue (key, out var v) ? v : null;

		public static JavaObject New (params (string Key, object Value) [] entries)
		{
			var bundle = Vm.New ("android/os/Bundle");
			foreach (var (key, value) in entries)
				Of (bundle) [key] = value;
			return bundle;
		}
	}

	public sealed class BinderState
	{
		public JavaObject Owner;
		public string Descriptor;
		/// <summary>
		/// Android's local Binder always answers true to pingBinder and isBinderAlive, and never
		/// fails transact as dead. Here Alive starts true, and BinderState.Die turns it false.
		/// After that, pingBinder and isBinderAlive answer false, and transact and linkToDeath
		/// throw DeadObjectException, as they would for a dead remote binder.
		/// </summary>
		public volatile bool Alive = true;
		public readonly List<JavaObject> Recipients = new List<JavaObject> ();

		public static BinderState Of (JavaObject binder) => (BinderState) binder.State;

		/// <summary>The binder's process is gone: calls fail and each death recipient hears of it.</summary>
		public static void Die (JavaObject binder)
		{
			var state = Of (binder);
			state.Alive = false;
			JavaObject [] recipients;
			lock (state.Recipients) {
				recipients = state.Recipients.ToArray ();
				state.Recipients.Clear ();
			}
			foreach (var r in recipients)
				r.Call ("binderDied.()V");
		}
	}

	static class AndroidOs
	{
		public const int InterfaceTransaction = 0x5f4e5446;
		const string Transact = "transact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
		const string OnTransact = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
		const string Dump = "dump.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V";

		static JavaClass Interface (string name, params string [] supers)
			=> new JavaClass (name, null, Array.ConvertAll (supers, Vm.FindClass)) { IsInterface = true };

		internal static void Register (Dictionary<string, Func<JavaClass>> classes)
		{
			var obj = "java/lang/Object";
			classes ["android/os/IInterface"] = () => Interface ("android/os/IInterface");
			classes ["android/os/IBinder"] = () => Interface ("android/os/IBinder");
			classes ["android/os/IBinder$DeathRecipient"] = () => Interface ("android/os/IBinder$DeathRecipient");
			classes ["android/os/Parcelable"] = () => Interface ("android/os/Parcelable");
			classes ["android/os/Parcelable$Creator"] = () => Interface ("android/os/Parcelable$Creator");
			classes ["android/os/Parcel"] = () => new JavaClass ("android/os/Parcel", Vm.FindClass (obj))
				.Method ("<init>.()V", (self, a) => self.State = new ParcelData ());
			classes ["android/os/Bundle"] = () => new JavaClass ("android/os/Bundle", Vm.FindClass (obj), Vm.FindClass ("android/os/Parcelable"))
				.Method ("<init>.()V", (self, a) => self.State = new Dictionary<string, object> ());
			classes ["android/os/ParcelFileDescriptor"] = () => new JavaClass ("android/os/ParcelFileDescriptor", Vm.FindClass (obj), Vm.FindClass ("android/os/Parcelable"));
			classes ["java/io/FileDescriptor"] = () => new JavaClass ("java/io/FileDescriptor", Vm.FindClass (obj))
				.Method ("<init>.()V", (self, a) => null);
			// A stream object holds the device's stream, as a descriptor does.
			classes ["java/io/InputStream"] = () => new JavaClass ("java/io/InputStream", Vm.FindClass (obj));
			classes ["java/io/OutputStream"] = () => new JavaClass ("java/io/OutputStream", Vm.FindClass (obj));
			classes ["android/os/Binder"] = () => new JavaClass ("android/os/Binder", Vm.FindClass (obj), Vm.FindClass ("android/os/IBinder"))
				.Method ("<init>.()V", (self, a) => self.State = new BinderState ())
				.Method ("attachInterface.(Landroid/os/IInterface;Ljava/lang/String;)V", (self, a) => {
					BinderState.Of (self).Owner = (JavaObject) a [0];
					return BinderState.Of (self).Descriptor = Vm.String (a [1]);
				})
				.Method ("queryLocalInterface.(Ljava/lang/String;)Landroid/os/IInterface;", (self, a) => {
					var s = BinderState.Of (self);
					return s.Descriptor != null && s.Descriptor == Vm.String (a [0]) ? s.Owner : null;
				})
				.Method ("getInterfaceDescriptor.()Ljava/lang/String;", (self, a) => BinderState.Of (self).Descriptor is string d ? new JavaString (d) : null)
				.Method ("pingBinder.()Z", (self, a) => BinderState.Of (self).Alive)
				.Method ("isBinderAlive.()Z", (self, a) => BinderState.Of (self).Alive)
				.Method (Transact, (self, a) => {
					if (!BinderState.Of (self).Alive)
						throw new Android.OS.DeadObjectException ("Transaction failed: the binder has died");
					if (ParcelData.Of (a [1]) is ParcelData data)
						data.Position = 0;
					var handled = self.Call (OnTransact, a);
					if (ParcelData.Of (a [2]) is ParcelData reply)
						reply.Position = 0;
					return handled;
				})
				.Method (OnTransact, (self, a) => {
					// Only the interface code is answered here. Android's Binder.onTransact also
					// handles its dump and shell-command codes, which give false in this stub.
					if ((int) a [0] != InterfaceTransaction)
						return false;
					ParcelData.Of (a [2])?.Write (BinderState.Of (self).Descriptor);
					return true;
				})
				.Method ("linkToDeath.(Landroid/os/IBinder$DeathRecipient;I)V", (self, a) => {
					// Android's local Binder ignores linkToDeath and always answers true to
					// unlinkToDeath. This stub keeps each recipient so that BinderState.Die can
					// call it, and throws once the binder is dead. Its unlinkToDeath answers false
					// for a recipient it does not hold.
					var s = BinderState.Of (self);
					if (!s.Alive)
						throw new Android.OS.DeadObjectException ("The binder has died");
					lock (s.Recipients)
						s.Recipients.Add ((JavaObject) a [0]);
					return null;
				})
				.Method ("unlinkToDeath.(Landroid/os/IBinder$DeathRecipient;I)Z", (self, a) => {
					var s = BinderState.Of (self);
					lock (s.Recipients)
						return s.Recipients.Remove ((JavaObject) a [0]);
				})
				// A plain binder has nothing to dump.
				.Method (Dump, (self, a) => null)
				.Method ("dumpAsync.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", (self, a) => {
					Task.Run (() => self.Call (Dump, a));
					return null;
				});
		}
	}
}
