// Stand-in for the device's privileged service behind moe.shizuku.server.IShizukuService (part of
// the device, so not rebuilt): a Java-side IShizukuService.Stub with no managed peer. It runs
// commands as local processes, reports this process's uid and SELinux context, and answers
// permission questions from a state that the host sets. Other results come from its own tables
// (system properties, flags per uid, user services) or from the caller's input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Android.OS;
using Android.Runtime;
using JavaSide;

namespace StandIn
{
	public sealed class PrivilegedService
	{
		const string Name = "standin/device/PrivilegedService";
		const string Allowed = "shizuku:request-permission-reply-allowed";

		readonly JavaObject service;
		readonly Dictionary<string, string> properties = new Dictionary<string, string> ();
		readonly Dictionary<int, int> flags = new Dictionary<int, int> ();
		readonly List<JavaObject> applications = new List<JavaObject> ();
		readonly Dictionary<string, UserService> userServices = new Dictionary<string, UserService> ();

		sealed class UserService
		{
			public JavaObject Binder;
			public readonly List<JavaObject> Connections = new List<JavaObject> ();
		}

		PrivilegedService (int version, int patchVersion)
		{
			Version = version;
			PatchVersion = patchVersion;
			service = Vm.New (Name);
			service.Fields ["service"] = this;
		}

		/// <summary>Starts the service; the host hands its binder to the app.</summary>
		public static PrivilegedService Start (int version, int patchVersion = 0) => new PrivilegedService (version, patchVersion);

		public IBinder Binder => Java.Lang.Object.GetObject<IBinder> (Vm.NewRef (service), JniHandleOwnership.TransferLocalRef);
		/// <summary>Hands the binder to the app through its provider, as the device does.</summary>
		public void SendBinder (Android.Content.ContentProvider provider) => ShizukuApi.SendBinder (Vm.Deref (provider.Handle), service);

		public int Version { get; }
		public int PatchVersion { get; }
		/// <summary>Whether the app holds the permission now.</summary>
		public bool Granted { get; set; }
		/// <summary>How the user answers the next permission request.</summary>
		public bool AllowOnRequest { get; set; }
		public bool ShouldShowRationale { get; set; }
		/// <summary>Android permissions the service itself holds (checkPermission).</summary>
		public HashSet<string> Permissions { get; } = new HashSet<string> ();
		public HashSet<int> HiddenUids { get; } = new HashSet<int> ();
		public List<Android.Content.Intent> PackageChanges { get; } = new List<Android.Content.Intent> ();
		public bool Exited { get; private set; }

		[DllImport ("libc")]
		static extern uint getuid ();

		static string SELinuxContext ()
		{
			try {
				return File.ReadAllText ("/proc/self/attr/current").TrimEnd ('\0', '\n');
			} catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
				return null;
			}
		}

		static PrivilegedService Of (JavaObject self) => (PrivilegedService) self.Fields ["service"];

		static Process ProcessOf (JavaObject self) => (Process) self.Fields ["process"];

		void DispatchResult (int requestCode)
		{
			foreach (var app in applications.ToArray ())
				app.Call ("dispatchRequestPermissionResult.(ILandroid/os/Bundle;)V", requestCode, BundleData.New ((Allowed, Granted), ("shizuku:request-permission-reply-is-onetime", false)));
		}

		/// <summary>A user service is known by its component and tag.</summary>
		static string UserServiceKey (object options)
		{
			var component = (BundleData.Get (options, "shizuku:user-service-arg-component") as JavaObject)?.Peer as Android.Content.ComponentName;
			return $"{component?.PackageName}/{component?.ClassName}:{BundleData.Get (options, "shizuku:user-service-arg-tag")}";
		}

		static JavaObject Run (string [] command, string [] environment, string directory)
		{
			var info = new ProcessStartInfo (command [0]) {
				RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
			};
			foreach (var arg in command.Skip (1))
				info.ArgumentList.Add (arg);
			if (directory != null)
				info.WorkingDirectory = directory;
			if (environment != null) {
				info.Environment.Clear ();
				foreach (var pair in environment) {
					var eq = pair.IndexOf ('=');
					info.Environment [pair.Substring (0, eq)] = pair.Substring (eq + 1);
				}
			}
			System.Diagnostics.Process process;
			try {
				process = System.Diagnostics.Process.Start (info);
			} catch (System.ComponentModel.Win32Exception e) {
				throw new Java.IO.IOException ($"Cannot run program \"{command [0]}\": {e.Message}");
			}
			var remote = Vm.New ("standin/device/RemoteProcess");
			remote.Fields ["process"] = process;
			return remote;
		}

		static JavaObject Descriptor (Stream stream) => new JavaObject (Vm.FindClass ("android/os/ParcelFileDescriptor")) { State = stream };

		internal static void Register (Dictionary<string, Func<StandIn.JavaClass>> classes)
		{
			const string onTransact = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			classes [Name] = () => new JavaClass (Name, Vm.FindClass ("moe/shizuku/server/IShizukuService$Stub"))
				// Transaction 1 hands a caller's transaction on to another binder, as the service.
				.Method (onTransact, (self, a) => (int) a [0] == 1 ? ShizukuApi.OnTransactRemote (a)
					: Vm.CallNonvirtual (self, Vm.FindClass ("moe/shizuku/server/IShizukuService$Stub"), onTransact, a))
				.Method ("getVersion.()I", (self, a) => Of (self).Version)
				.Method ("getUid.()I", (self, a) => (int) getuid ())
				.Method ("getSELinuxContext.()Ljava/lang/String;", (self, a) => SELinuxContext () is string c ? new JavaString (c) : null)
				.Method ("checkSelfPermission.()Z", (self, a) => Of (self).Granted)
				.Method ("shouldShowRequestPermissionRationale.()Z", (self, a) => Of (self).ShouldShowRationale)
				.Method ("checkPermission.(Ljava/lang/String;)I", (self, a) => Of (self).Permissions.Contains (Vm.String (a [0])) ? 0 : -1)
				.Method ("requestPermission.(I)V", (self, a) => {
					var s = Of (self);
					// No dialog is shown. The answer is AllowOnRequest, given at once to every
					// attached application, where Shizuku asks the user first.
					s.Granted = s.AllowOnRequest;
					s.DispatchResult ((int) a [0]);
					return null;
				})
				.Method ("dispatchPermissionConfirmationResult.(IIILandroid/os/Bundle;)V", (self, a) => {
					var s = Of (self);
					s.Granted = BundleData.Get (a [3], Allowed) is bool allowed && allowed;
					s.DispatchResult ((int) a [2]);
					return null;
				})
				.Method ("attachApplication.(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V", (self, a) => {
					var s = Of (self);
					var app = (JavaObject) a [0];
					lock (s.applications)
						s.applications.Add (app);
					app.Call ("bindApplication.(Landroid/os/Bundle;)V", BundleData.New (
						("shizuku:attach-reply-uid", (int) getuid ()),
						("shizuku:attach-reply-version", s.Version),
						("shizuku:attach-reply-patch-version", s.PatchVersion),
						("shizuku:attach-reply-secontext", SELinuxContext ()),
						("shizuku:attach-reply-permission-granted", s.Granted),
						("shizuku:attach-reply-should-show-request-permission-rationale", s.ShouldShowRationale)));
					return null;
				})
				.Method ("getSystemProperty.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", (self, a) => {
					lock (Of (self).properties)
						return Of (self).properties.TryGetValue (Vm.String (a [0]), out var v) ? new JavaString (v) : a [1];
				})
				.Method ("setSystemProperty.(Ljava/lang/String;Ljava/lang/String;)V", (self, a) => {
					lock (Of (self).properties)
						Of (self).properties [Vm.String (a [0])] = Vm.String (a [1]);
					return null;
				})
				.Method ("getFlagsForUid.(II)I", (self, a) => {
					lock (Of (self).flags)
						return Of (self).flags.TryGetValue ((int) a [0], out var f) ? f & (int) a [1] : 0;
				})
				.Method ("updateFlagsForUid.(III)V", (self, a) => {
					var f = Of (self).flags;
					lock (f) {
						f.TryGetValue ((int) a [0], out var old);
						f [(int) a [0]] = (old & ~(int) a [1]) | ((int) a [2] & (int) a [1]);
					}
					return null;
				})
				.Method ("isHidden.(I)Z", (self, a) => Of (self).HiddenUids.Contains ((int) a [0]))
				.Method ("dispatchPackageChanged.(Landroid/content/Intent;)V", (self, a) => {
					Of (self).PackageChanges.Add ((a [0] as JavaObject)?.Peer as Android.Content.Intent);
					return null;
				})
				.Method ("newProcess.([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;",
					(self, a) => Run (((JavaArray) a [0]).ToStrings (), (a [1] as JavaArray)?.ToStrings (), Vm.String (a [2])))
				// A user service starts as its own binder; each connection hears of it, and of its end.
				.Method ("addUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", (self, a) => {
					var s = Of (self);
					var key = UserServiceKey (a [1]);
					UserService running;
					lock (s.userServices) {
						if (!s.userServices.TryGetValue (key, out running)) {
							if (BundleData.Get (a [1], "shizuku:user-service-arg-no-create") is bool noCreate && noCreate)
								return -1;
							// The user service is a bare Binder with nothing behind it, and no
							// user-service class is started. Shizuku starts one in a process of
							// its own.
							s.userServices [key] = running = new UserService { Binder = Vm.New ("android/os/Binder") };
						}
						if (!running.Connections.Contains ((JavaObject) a [0]))
							running.Connections.Add ((JavaObject) a [0]);
					}
					((JavaObject) a [0]).Call ("connected.(Landroid/os/IBinder;)V", running.Binder);
					return 0;
				})
				.Method ("removeUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", (self, a) => {
					var s = Of (self);
					UserService running;
					lock (s.userServices) {
						if (!s.userServices.Remove (UserServiceKey (a [1]), out running))
							return -1;
					}
					BinderState.Die (running.Binder);
					foreach (var connection in running.Connections)
						connection.Call ("died.()V");
					return 0;
				})
				.Method ("attachUserService.(Landroid/os/IBinder;Landroid/os/Bundle;)V", (self, a) => {
					var s = Of (self);
					UserService running;
					lock (s.userServices) {
						var key = UserServiceKey (a [1]);
						if (!s.userServices.TryGetValue (key, out running))
							s.userServices [key] = running = new UserService ();
						running.Binder = (JavaObject) a [0];
					}
					foreach (var connection in running.Connections)
						connection.Call ("connected.(Landroid/os/IBinder;)V", running.Binder);
					return null;
				})
				.Method ("exit.()V", (self, a) => {
					// Only Exited is set and the service's binder is handed to BinderState.Die.
					// The real service process ends on exit.
					Of (self).Exited = true;
					BinderState.Die (self);
					return null;
				});

			classes ["standin/device/RemoteProcess"] = () => new JavaClass ("standin/device/RemoteProcess", Vm.FindClass ("moe/shizuku/server/IRemoteProcess$Stub"))
				.Method ("getOutputStream.()Landroid/os/ParcelFileDescriptor;", (self, a) => Descriptor (ProcessOf (self).StandardInput.BaseStream))
				.Method ("getInputStream.()Landroid/os/ParcelFileDescriptor;", (self, a) => Descriptor (ProcessOf (self).StandardOutput.BaseStream))
				.Method ("getErrorStream.()Landroid/os/ParcelFileDescriptor;", (self, a) => Descriptor (ProcessOf (self).StandardError.BaseStream))
				.Method ("waitFor.()I", (self, a) => { var p = ProcessOf (self); p.WaitForExit (); return p.ExitCode; })
				.Method ("exitValue.()I", (self, a) => {
					var p = ProcessOf (self);
					return p.HasExited ? p.ExitCode : throw new Java.Lang.IllegalThreadStateException ("process hasn't exited");
				})
				.Method ("alive.()Z", (self, a) => !ProcessOf (self).HasExited)
				.Method ("destroy.()V", (self, a) => {
					var p = ProcessOf (self);
					// Kill(true) ends the whole process tree, where Java's Process.destroy stops
					// only the process itself.
					if (!p.HasExited)
						p.Kill (true);
					return null;
				})
				.Method ("waitForTimeout.(JLjava/lang/String;)Z", (self, a) => {
					var unit = Enum.Parse<TimeUnit> (Vm.String (a [1]));
					var ms = (long) a [0] * (long) unit / 1000000L;
					return ProcessOf (self).WaitForExit ((int) Math.Min (int.MaxValue, ms));
				});
		}

		/// <summary>java.util.concurrent.TimeUnit, as nanoseconds per unit.</summary>
		enum TimeUnit : long { NANOSECONDS = 1, MICROSECONDS = 1000, MILLISECONDS = 1000000, SECONDS = 1000000000, MINUTES = 60000000000, HOURS = 3600000000000, DAYS = 86400000000000 }
	}
}
