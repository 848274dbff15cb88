// Stand-in for the Java classes that the AIDL compiler makes for the moe.shizuku.server
// interfaces: the interface, its Stub (a Binder that decodes a transaction and calls the method on
// itself), the Stub's Proxy (encodes a call into a transaction on a binder with no local
// interface) and its Default (every method answers the default value). Written from the
// binding's calls; transaction codes follow the order of the methods below, which is the order the
// binding's interfaces declare them in, from 2 on (1 is the service's remote transact).
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace JavaSide
{
	static class Aidl
	{
		const string OnTransact = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
		public const int FirstCode = 2;

		static readonly Dictionary<string, string []> interfaces = new Dictionary<string, string []> {
			["moe/shizuku/server/IShizukuService"] = new [] {
				"getSELinuxContext.()Ljava/lang/String;", "getUid.()I", "getVersion.()I",
				"addUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I",
				"attachApplication.(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V",
				"attachUserService.(Landroid/os/IBinder;Landroid/os/Bundle;)V", "checkPermission.(Ljava/lang/String;)I", "checkSelfPermission.()Z",
				"dispatchPackageChanged.(Landroid/content/Intent;)V", "dispatchPermissionConfirmationResult.(IIILandroid/os/Bundle;)V", "exit.()V",
				"getFlagsForUid.(II)I", "getSystemProperty.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "isHidden.(I)Z",
				"newProcess.([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;",
				"removeUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "requestPermission.(I)V",
				"setSystemProperty.(Ljava/lang/String;Ljava/lang/String;)V", "shouldShowRequestPermissionRationale.()Z", "updateFlagsForUid.(III)V",
			},
			["moe/shizuku/server/IRemoteProcess"] = new [] {
				"getErrorStream.()Landroid/os/ParcelFileDescriptor;", "getInputStream.()Landroid/os/ParcelFileDescriptor;",
				"getOutputStream.()Landroid/os/ParcelFileDescriptor;", "alive.()Z", "destroy.()V", "exitValue.()I", "waitFor.()I",
				"waitForTimeout.(JLjava/lang/String;)Z",
			},
			["moe/shizuku/server/IShizukuApplication"] = new [] {
				"bindApplication.(Landroid/os/Bundle;)V", "dispatchRequestPermissionResult.(ILandroid/os/Bundle;)V",
				"showPermissionConfirmation.(IILjava/lang/String;I)V",
			},
			["moe/shizuku/server/IShizukuServiceConnection"] = new [] {
				"connected.(Landroid/os/IBinder;)V", "died.()V",
			},
		};

		internal static void Register (Dictionary<string, Func<JavaClass>> classes)
		{
			foreach (var entry in interfaces) {
				var name = entry.Key;
				var methods = entry.Value;
				classes [name] = () => new JavaClass (name, null, Vm.FindClass ("android/os/IInterface")) { IsInterface = true };
				classes [name + "$Stub"] = () => Stub (name, methods);
				classes [name + "$Stub$Proxy"] = () => Proxy (name, methods);
				classes [name + "$Default"] = () => Default (name, methods);
			}
		}

		static string Descriptor (string name) => name.Replace ('/', '.');

		/// <summary>The value a parcel carries for a Java value, and back: strings and string arrays
		/// by value, objects by reference.</summary>
		static object ToParcel (object value) => value is JavaString s ? s.Value : value is JavaArray a ? (object) a.ToStrings () : value;
		static object FromParcel (object value) => value is string s ? new JavaString (s) : value is string [] a ? JavaArray.Of (a) : value;

		static bool Returns (string key) => !key.EndsWith (")V", StringComparison.Ordinal);

		static JavaClass Stub (string name, string [] methods)
		{
			var descriptor = Descriptor (name);
			var cls = new JavaClass (name + "$Stub", Vm.FindClass ("android/os/Binder"), Vm.FindClass (name))
				.Method ("<init>.()V", (self, a) => {
					Vm.CallNonvirtual (self, Vm.FindClass ("android/os/Binder"), "<init>.()V");
					return Vm.CallNonvirtual (self, Vm.FindClass ("android/os/Binder"), "attachInterface.(Landroid/os/IInterface;Ljava/lang/String;)V", self, new JavaString (descriptor));
				})
				.Method ("asBinder.()Landroid/os/IBinder;", (self, a) => self)
				.Static ($"asInterface.(Landroid/os/IBinder;)L{name};", (self, a) => {
					if (!(a [0] is JavaObject binder))
						return null;
					var local = binder.Call ("queryLocalInterface.(Ljava/lang/String;)Landroid/os/IInterface;", new JavaString (descriptor)) as JavaObject;
					if (local != null && local.Class.IsAssignableTo (name))
						return local;
					return new JavaObject (Vm.FindClass (name + "$Stub$Proxy")) { State = binder };
				})
				.Static ($"getDefaultImpl.()L{name};", (self, a) => Vm.FindClass (name + "$Stub").Statics.TryGetValue ("sDefaultImpl", out var d) ? d : null)
				.Static ($"setDefaultImpl.(L{name};)Z", (self, a) => {
					var statics = Vm.FindClass (name + "$Stub").Statics;
					if (statics.ContainsKey ("sDefaultImpl"))
						throw new Java.Lang.IllegalStateException ("setDefaultImpl() called twice");
					if (a [0] == null)
						return false;
					statics ["sDefaultImpl"] = a [0];
					return true;
				})
				.Method (OnTransact, (self, a) => {
					int index = (int) a [0] - FirstCode;
					if (index < 0 || index >= methods.Length)
						return Vm.CallNonvirtual (self, Vm.FindClass ("android/os/Binder"), OnTransact, a);
					var data = ParcelData.Of (a [1]);
					var reply = ParcelData.Of (a [2]);
					data.Enforce (descriptor);
					var key = methods [index];
					var args = Vm.Parameters (key).Select (_ => FromParcel (data.Read ())).ToArray ();
					try {
						var result = self.Call (key, args);
						reply?.Write (null);
						if (Returns (key))
							reply?.Write (ToParcel (result));
					} catch (Java.Lang.Throwable e) {
						reply?.Write (e);
					}
					return true;
				});
			return cls;
		}

		static JavaClass Proxy (string name, string [] methods)
		{
			// The AIDL-generated Proxy also has a getInterfaceDescriptor method that returns the
			// descriptor, but this proxy class defines only asBinder and the interface's methods.
			var cls = new JavaClass (name + "$Stub$Proxy", Vm.FindClass ("java/lang/Object"), Vm.FindClass (name))
				.Method ("asBinder.()Landroid/os/IBinder;", (self, a) => self.State);
			for (int i = 0; i < methods.Length; i++) {
				var key = methods [i];
				var code = FirstCode + i;
				cls.Method (key, (self, a) => {
					var data = Vm.New ("android/os/Parcel");
					var reply = Vm.New ("android/os/Parcel");
					ParcelData.Of (data).Write (Descriptor (name));
					foreach (var arg in a)
						ParcelData.Of (data).Write (ToParcel (arg));
					var done = (bool) ((JavaObject) self.State).Call ("transact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", code, data, reply, 0);
					if (!done && Vm.CallStatic (Vm.FindClass (name + "$Stub"), $"getDefaultImpl.()L{name};") is JavaObject fallback)
						return fallback.Call (key, a);
					ParcelData.Of (reply).ReadException ();
					return Returns (key) ? FromParcel (ParcelData.Of (reply).Read ()) : null;
				});
			}
			return cls;
		}

		static JavaClass Default (string name, string [] methods)
		{
			var cls = new JavaClass (name + "$Default", Vm.FindClass ("java/lang/Object"), Vm.FindClass (name))
				.Method ("<init>.()V", (self, a) => null)
				.Method ("asBinder.()Landroid/os/IBinder;", (self, a) => null);
			foreach (var key in methods) {
				var returns = key.Substring (key.IndexOf (')') + 1);
				object value = returns == "I" ? 0 : returns == "J" ? 0L : returns == "Z" ? false : (object) null;
				cls.Method (key, (self, a) => value);
			}
			return cls;
		}
	}
}
