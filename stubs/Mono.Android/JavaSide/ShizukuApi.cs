// Stand-in for the Java library that Xam.Shizuku.API binds (lorvavel.shizuku and
// moe.shizuku.api): Shizuku with its listeners and UserServiceArgs, ShizukuRemoteProcess,
// ShizukuBinderWrapper, ShizukuProvider and BinderContainer. Written from the binding's calls and
// keyed exactly as the binding writes them (its signatures spell the package rikka/shizuku). It
// reaches the device's service only through the binder it is handed and IShizukuService.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace JavaSide
{
	static class ShizukuApi
	{
		const string Service = "moe/shizuku/server/IShizukuService";
		const string Descriptor = "moe.shizuku.server.IShizukuService";
		const int LatestServiceVersion = 12;
		const int TransactRemote = 1;
		internal const string ProviderBinderKey = "binder";
		const string Transact = "transact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
		const string Received = "Lrikka/shizuku/Shizuku$OnBinderReceivedListener;";
		const string Dead = "Lrikka/shizuku/Shizuku$OnBinderDeadListener;";
		const string Result = "Lrikka/shizuku/Shizuku$OnRequestPermissionResultListener;";
		const string Args = "Lrikka/shizuku/Shizuku$UserServiceArgs;";

		/// <summary>What the process knows of the service.</summary>
		sealed class State
		{
			public JavaObject Binder, Service, Application, DeathRecipient;
			public int PatchVersion;
			public readonly List<JavaObject> ReceivedListeners = new List<JavaObject> ();
			public readonly List<JavaObject> DeadListeners = new List<JavaObject> ();
			public readonly List<JavaObject> ResultListeners = new List<JavaObject> ();
			public readonly Dictionary<JavaObject, JavaObject> Connections = new Dictionary<JavaObject, JavaObject> ();
			public bool ProviderProcess = true;
			public readonly List<JavaObject> Providers = new List<JavaObject> ();
		}

		static readonly State state = new State ();

		static JavaObject RequireService ()
			=> state.Service ?? throw new Java.Lang.IllegalStateException ("No service binder yet: the host has not handed it to this process");

		static void Notify (List<JavaObject> listeners, string key, params object [] args)
		{
			JavaObject [] copy;
			lock (listeners)
				copy = listeners.ToArray ();
			foreach (var l in copy)
				l.Call (key, args);
		}

		static object Add (List<JavaObject> list, object listener)
		{
			lock (list)
				list.Add ((JavaObject) listener);
			return null;
		}

		static object Remove (List<JavaObject> list, object listener)
		{
			lock (list)
				return list.Remove ((JavaObject) listener);
		}

		static void OnBinderReceived (JavaObject binder, string packageName)
		{
			if (binder == null || binder == state.Binder)
				return;
			// The death recipient moves from the binder held before to the new one.
			state.DeathRecipient ??= Vm.New ("lorvavel/shizuku/Shizuku$DeathRecipient");
			state.Binder?.Call ("unlinkToDeath.(Landroid/os/IBinder$DeathRecipient;I)Z", state.DeathRecipient, 0);
			state.Binder = binder;
			state.Service = (JavaObject) Vm.CallStatic (Vm.FindClass (Service + "$Stub"), $"asInterface.(Landroid/os/IBinder;)L{Service};", binder);
			binder.Call ("linkToDeath.(Landroid/os/IBinder$DeathRecipient;I)V", state.DeathRecipient, 0);
			state.Application ??= Vm.New ("lorvavel/shizuku/Shizuku$Application");
			state.Service.Call ("attachApplication.(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V", state.Application, packageName == null ? null : new JavaString (packageName));
			Notify (state.ReceivedListeners, "onBinderReceived.()V");
		}

		/// <summary>The options the service knows a user service by.</summary>
		static JavaObject Options (object args, bool noCreate)
		{
			var a = (Dictionary<string, object>) ((JavaObject) args).State;
			var component = (a ["component"] as JavaObject)?.Peer as Android.Content.ComponentName;
			return BundleData.New (
				("shizuku:user-service-arg-component", a ["component"]),
				("shizuku:user-service-arg-tag", a ["tag"] ?? component?.ClassName),
				("shizuku:user-service-arg-version-code", a ["version"]),
				("shizuku:user-service-arg-daemon", a ["daemon"]),
				("shizuku:user-service-arg-debuggable", a ["debuggable"]),
				("shizuku:user-service-arg-process-name", $"{component?.PackageName}:{a ["suffix"] ?? "p"}"),
				("shizuku:user-service-arg-no-create", noCreate));
		}

		/// <summary>The service-side connection that stands for an app's ServiceConnection.</summary>
		static JavaObject Connection (object args, object conn)
		{
			lock (state.Connections) {
				if (!state.Connections.TryGetValue ((JavaObject) conn, out var c)) {
					c = Vm.New ("lorvavel/shizuku/Shizuku$ServiceConnection");
					c.Fields ["conn"] = conn;
					state.Connections [(JavaObject) conn] = c;
				}
				c.Fields ["component"] = ((Dictionary<string, object>) ((JavaObject) args).State) ["component"];
				return c;
			}
		}

		static JavaObject Container (JavaObject binder)
		{
			var c = new JavaObject (Vm.FindClass ("moe/shizuku/api/BinderContainer"));
			c.Fields ["binder"] = binder;
			return c;
		}

		static JavaClass Shizuku () => new JavaClass ("lorvavel/shizuku/Shizuku", Vm.FindClass ("java/lang/Object"))
			.Method ("<init>.()V", (self, a) => null)
			.Static ("getBinder.()Landroid/os/IBinder;", (self, a) => state.Binder)
			.Static ("pingBinder.()Z", (self, a) => state.Binder != null && (bool) state.Binder.Call ("pingBinder.()Z"))
			.Static ("onBinderReceived.(Landroid/os/IBinder;Ljava/lang/String;)V", (self, a) => { OnBinderReceived ((JavaObject) a [0], Vm.String (a [1])); return null; })
			.Static ("getUid.()I", (self, a) => RequireService ().Call ("getUid.()I"))
			.Static ("getVersion.()I", (self, a) => RequireService ().Call ("getVersion.()I"))
			.Static ("getSELinuxContext.()Ljava/lang/String;", (self, a) => RequireService ().Call ("getSELinuxContext.()Ljava/lang/String;"))
			.Static ("getServerPatchVersion.()I", (self, a) => { RequireService (); return state.PatchVersion; })
			.Static ("getLatestServiceVersion.()I", (self, a) => LatestServiceVersion)
			.Static ("isPreV11.()Z", (self, a) => (int) RequireService ().Call ("getVersion.()I") < 11)
			.Static ("checkSelfPermission.()I", (self, a) => (bool) RequireService ().Call ("checkSelfPermission.()Z") ? 0 : -1)
			.Static ("requestPermission.(I)V", (self, a) => RequireService ().Call ("requestPermission.(I)V", a))
			.Static ("shouldShowRequestPermissionRationale.()Z", (self, a) => RequireService ().Call ("shouldShowRequestPermissionRationale.()Z"))
			.Static ("checkRemotePermission.(Ljava/lang/String;)I", (self, a) => RequireService ().Call ("checkPermission.(Ljava/lang/String;)I", a))
			.Static ("dispatchPermissionConfirmationResult.(IIILandroid/os/Bundle;)V", (self, a) => RequireService ().Call ("dispatchPermissionConfirmationResult.(IIILandroid/os/Bundle;)V", a))
			.Static ("getFlagsForUid.(II)I", (self, a) => RequireService ().Call ("getFlagsForUid.(II)I", a))
			.Static ("updateFlagsForUid.(III)V", (self, a) => RequireService ().Call ("updateFlagsForUid.(III)V", a))
			.Static ("exit.()V", (self, a) => RequireService ().Call ("exit.()V"))
			.Static ("attachUserService.(Landroid/os/IBinder;Landroid/os/Bundle;)V", (self, a) => RequireService ().Call ("attachUserService.(Landroid/os/IBinder;Landroid/os/Bundle;)V", a))
			.Static ("newProcess.([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lrikka/shizuku/ShizukuRemoteProcess;", (self, a) => {
				var remote = RequireService ().Call ("newProcess.([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;", a);
				var process = new JavaObject (Vm.FindClass ("lorvavel/shizuku/ShizukuRemoteProcess"));
				process.Fields ["remote"] = remote;
				return process;
			})
			// The service takes the call as its own transaction 1: the target binder, its code and
			// flags, then the caller's data.
			.Static ("transactRemote.(Landroid/os/Parcel;Landroid/os/Parcel;I)V", (self, a) => {
				var binder = (JavaObject) RequireService ().Call ("asBinder.()Landroid/os/IBinder;");
				return binder.Call (Transact, TransactRemote, a [0], a [1], a [2]);
			})
			.Static ($"addBinderReceivedListener.({Received})V", (self, a) => Add (state.ReceivedListeners, a [0]))
			.Static ($"addBinderReceivedListenerSticky.({Received})V", (self, a) => {
				Add (state.ReceivedListeners, a [0]);
				if (state.Binder != null)
					((JavaObject) a [0]).Call ("onBinderReceived.()V");
				return null;
			})
			.Static ($"removeBinderReceivedListener.({Received})Z", (self, a) => Remove (state.ReceivedListeners, a [0]))
			.Static ($"addBinderDeadListener.({Dead})V", (self, a) => Add (state.DeadListeners, a [0]))
			.Static ($"removeBinderDeadListener.({Dead})Z", (self, a) => Remove (state.DeadListeners, a [0]))
			.Static ($"addRequestPermissionResultListener.({Result})V", (self, a) => Add (state.ResultListeners, a [0]))
			.Static ($"removeRequestPermissionResultListener.({Result})Z", (self, a) => Remove (state.ResultListeners, a [0]))
			.Static ($"bindUserService.({Args}Landroid/content/ServiceConnection;)V",
				(self, a) => RequireService ().Call ("addUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", Connection (a [0], a [1]), Options (a [0], false)))
			.Static ($"peekUserService.({Args}Landroid/content/ServiceConnection;)Z",
				(self, a) => (int) RequireService ().Call ("addUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", Connection (a [0], a [1]), Options (a [0], true)) == 0)
			.Static ($"unbindUserService.({Args}Landroid/content/ServiceConnection;Z)V", (self, a) => {
				var connection = Connection (a [0], a [1]);
				lock (state.Connections)
					state.Connections.Remove ((JavaObject) a [1]);
				if ((bool) a [2])
					RequireService ().Call ("removeUserService.(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", connection, Options (a [0], true));
				return null;
			});

		internal static void Register (Dictionary<string, Func<JavaClass>> classes)
		{
			classes ["lorvavel/shizuku/Shizuku"] = Shizuku;
			foreach (var listener in new [] { "OnBinderReceivedListener", "OnBinderDeadListener", "OnRequestPermissionResultListener" })
				classes ["lorvavel/shizuku/Shizuku$" + listener] = () => new JavaClass ("lorvavel/shizuku/Shizuku$" + listener, null) { IsInterface = true };

			classes ["lorvavel/shizuku/Shizuku$Application"] = () => new JavaClass ("lorvavel/shizuku/Shizuku$Application", Vm.FindClass ("moe/shizuku/server/IShizukuApplication$Stub"))
				.Method ("bindApplication.(Landroid/os/Bundle;)V", (self, a) => {
					state.PatchVersion = BundleData.Get (a [0], "shizuku:attach-reply-patch-version") as int? ?? 0;
					return null;
				})
				.Method ("dispatchRequestPermissionResult.(ILandroid/os/Bundle;)V", (self, a) => {
					var granted = BundleData.Get (a [1], "shizuku:request-permission-reply-allowed") as bool? ?? false;
					Notify (state.ResultListeners, "onRequestPermissionResult.(II)V", a [0], granted ? 0 : -1);
					return null;
				})
				.Method ("showPermissionConfirmation.(IILjava/lang/String;I)V", (self, a) => null);

			classes ["lorvavel/shizuku/Shizuku$DeathRecipient"] = () => new JavaClass ("lorvavel/shizuku/Shizuku$DeathRecipient", Vm.FindClass ("java/lang/Object"), Vm.FindClass ("android/os/IBinder$DeathRecipient"))
				.Method ("<init>.()V", (self, a) => null)
				.Method ("binderDied.()V", (self, a) => {
					state.Binder = null;
					state.Service = null;
					Notify (state.DeadListeners, "onBinderDead.()V");
					return null;
				});

			classes ["lorvavel/shizuku/Shizuku$ServiceConnection"] = () => new JavaClass ("lorvavel/shizuku/Shizuku$ServiceConnection", Vm.FindClass ("moe/shizuku/server/IShizukuServiceConnection$Stub"))
				.Method ("connected.(Landroid/os/IBinder;)V", (self, a)
					=> ((JavaObject) self.Fields ["conn"]).Call ("onServiceConnected.(Landroid/content/ComponentName;Landroid/os/IBinder;)V", self.Fields ["component"], a [0]))
				.Method ("died.()V", (self, a)
					=> ((JavaObject) self.Fields ["conn"]).Call ("onServiceDisconnected.(Landroid/content/ComponentName;)V", self.Fields ["component"]));

			classes ["lorvavel/shizuku/Shizuku$UserServiceArgs"] = () => {
				var cls = new JavaClass ("lorvavel/shizuku/Shizuku$UserServiceArgs", Vm.FindClass ("java/lang/Object"))
					.Method ("<init>.(Landroid/content/ComponentName;)V", (self, a) => self.State = new Dictionary<string, object> {
						["component"] = a [0], ["daemon"] = true, ["debuggable"] = false, ["suffix"] = null, ["tag"] = null, ["version"] = 1,
					});
				foreach (var (name, sig, field) in new [] { ("daemon", "Z", "daemon"), ("debuggable", "Z", "debuggable"), ("processNameSuffix", "Ljava/lang/String;", "suffix"), ("tag", "Ljava/lang/String;", "tag"), ("version", "I", "version") })
					cls.Method ($"{name}.({sig}){Args}", (self, a) => {
						((Dictionary<string, object>) self.State) [field] = a [0] is JavaString s ? s.Value : a [0];
						return self;
					});
				return cls;
			};

			// A java.lang.Process whose calls go to the service's IRemoteProcess; its streams are
			// those of the remote's descriptors.
			classes ["lorvavel/shizuku/ShizukuRemoteProcess"] = () => {
				object Remote (JavaObject self, string key) => ((JavaObject) self.Fields ["remote"]).Call (key);
				JavaObject Stream (JavaObject self, string cls, string key) => new JavaObject (Vm.FindClass (cls)) { State = (Remote (self, key) as JavaObject)?.State };
				// Only waitFor, exitValue, destroy and the three streams are mapped here. The
				// library's class also forwards alive and a timed wait to the remote's alive and
				// waitForTimeout, and wraps each descriptor in an auto-closing stream instead of
				// sharing its state.
				return new JavaClass ("lorvavel/shizuku/ShizukuRemoteProcess", Vm.FindClass ("java/lang/Process"))
					.Method ("waitFor.()I", (self, a) => Remote (self, "waitFor.()I"))
					.Method ("exitValue.()I", (self, a) => Remote (self, "exitValue.()I"))
					.Method ("destroy.()V", (self, a) => Remote (self, "destroy.()V"))
					.Method ("getInputStream.()Ljava/io/InputStream;", (self, a) => Stream (self, "java/io/InputStream", "getInputStream.()Landroid/os/ParcelFileDescriptor;"))
					.Method ("getOutputStream.()Ljava/io/OutputStream;", (self, a) => Stream (self, "java/io/OutputStream", "getOutputStream.()Landroid/os/ParcelFileDescriptor;"))
					.Method ("getErrorStream.()Ljava/io/InputStream;", (self, a) => Stream (self, "java/io/InputStream", "getErrorStream.()Landroid/os/ParcelFileDescriptor;"));
			};

			// Every transaction goes through the service; the rest is the original binder's.
			classes ["lorvavel/shizuku/ShizukuBinderWrapper"] = () => {
				var cls = new JavaClass ("lorvavel/shizuku/ShizukuBinderWrapper", Vm.FindClass ("java/lang/Object"), Vm.FindClass ("android/os/IBinder"))
					.Method ("<init>.(Landroid/os/IBinder;)V", (self, a) => self.State = a [0])
					.Method ("queryLocalInterface.(Ljava/lang/String;)Landroid/os/IInterface;", (self, a) => null)
					.Method (Transact, (self, a) => {
						var data = Vm.New ("android/os/Parcel");
						var values = ParcelData.Of (data);
						values.Write (Descriptor);
						values.Write (self.State);
						values.Write (a [0]);
						values.Write (a [3]);
						if (ParcelData.Of (a [1]) is ParcelData original)
							values.AppendFrom (original, 0);
						Vm.CallStatic (Vm.FindClass ("lorvavel/shizuku/Shizuku"), "transactRemote.(Landroid/os/Parcel;Landroid/os/Parcel;I)V", data, a [2], 0);
						return true;
					});
				foreach (var key in new [] { "getInterfaceDescriptor.()Ljava/lang/String;", "isBinderAlive.()Z", "pingBinder.()Z",
					"linkToDeath.(Landroid/os/IBinder$DeathRecipient;I)V", "unlinkToDeath.(Landroid/os/IBinder$DeathRecipient;I)Z",
					"dump.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", "dumpAsync.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V" })
					cls.Method (key, (self, a) => ((JavaObject) self.State).Call (key, a));
				return cls;
			};

			classes ["lorvavel/shizuku/ShizukuProvider"] = () => new JavaClass ("lorvavel/shizuku/ShizukuProvider", Vm.FindClass ("android/content/ContentProvider"))
				.Method ("<init>.()V", (self, a) => null)
				.Method ("onCreate.()Z", (self, a) => {
					lock (state.Providers)
						state.Providers.Add (self);
					return true;
				})
				.Method ("call.(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Landroid/os/Bundle;", (self, a) => {
					if (Vm.String (a [0]) == "sendBinder" && BundleData.Get (a [2], ProviderBinderKey) is JavaObject container)
						OnBinderReceived ((JavaObject) container.Fields ["binder"], Device.PackageName);
					else if (Vm.String (a [0]) == "getBinder" && state.Binder != null)
						return BundleData.New ((ProviderBinderKey, Container (state.Binder)));
					return BundleData.New ();
				})
				.Static ("enableMultiProcessSupport.(Z)V", (self, a) => { state.ProviderProcess = (bool) a [0]; return null; })
				.Static ("setIsProviderProcess.(Z)V", (self, a) => { state.ProviderProcess = (bool) a [0]; return null; })
				.Static ("disableAutomaticSuiInitialization.()V", (self, a) => null)
				// A process without the provider asks the provider's for the binder it holds; the
				// binder this process holds already is not taken over again.
				.Static ("requestBinderForNonProviderProcess.(Landroid/content/Context;)V", (self, a) => {
					if (state.ProviderProcess)
						return null;
					JavaObject provider;
					// The provider used here is the last one whose onCreate ran in this process,
					// and it is called directly. The library instead calls the package's provider
					// through the context's content resolver, so it reaches a provider living in
					// another process.
					lock (state.Providers)
						provider = state.Providers.LastOrDefault ();
					var reply = provider?.Call ("call.(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Landroid/os/Bundle;", new JavaString ("getBinder"), null, null);
					if (BundleData.Get (reply, ProviderBinderKey) is JavaObject container) {
						if (container.Fields ["binder"] == state.Binder)
							Notify (state.ReceivedListeners, "onBinderReceived.()V");
						else
							OnBinderReceived ((JavaObject) container.Fields ["binder"], ((a [0] as JavaObject)?.Peer as Android.Content.Context)?.PackageName);
					}
					return null;
				})
				.Method ("query.(Landroid/net/Uri;[Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Landroid/database/Cursor;", (self, a) => null)
				.Method ("insert.(Landroid/net/Uri;Landroid/content/ContentValues;)Landroid/net/Uri;", (self, a) => null)
				.Method ("update.(Landroid/net/Uri;Landroid/content/ContentValues;Ljava/lang/String;[Ljava/lang/String;)I", (self, a) => 0)
				.Method ("delete.(Landroid/net/Uri;Ljava/lang/String;[Ljava/lang/String;)I", (self, a) => 0)
				.Method ("getType.(Landroid/net/Uri;)Ljava/lang/String;", (self, a) => null);

			classes ["android/content/ContentProvider"] = () => new JavaClass ("android/content/ContentProvider", Vm.FindClass ("java/lang/Object"));

			classes ["moe/shizuku/api/BinderContainer"] = () => {
				var cls = new JavaClass ("moe/shizuku/api/BinderContainer", Vm.FindClass ("java/lang/Object"), Vm.FindClass ("android/os/Parcelable"))
					.Method ("<init>.(Landroid/os/IBinder;)V", (self, a) => self.Fields ["binder"] = a [0])
					.Method ("<init>.(Landroid/os/Parcel;)V", (self, a) => self.Fields ["binder"] = ParcelData.Of (a [0]).Read ())
					.Method ("describeContents.()I", (self, a) => 0)
					.Method ("writeToParcel.(Landroid/os/Parcel;I)V", (self, a) => {
						ParcelData.Of (a [0]).Write (self.Fields.TryGetValue ("binder", out var b) ? b : null);
						return null;
					});
				cls.Statics ["CREATOR"] = new JavaObject (new JavaClass ("moe/shizuku/api/BinderContainer$1", Vm.FindClass ("java/lang/Object"), Vm.FindClass ("android/os/Parcelable$Creator"))
					.Method ("createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", (self, a) => Vm.New ("moe/shizuku/api/BinderContainer", "(Landroid/os/Parcel;)V", a [0])));
				return cls;
			};
		}

		/// <summary>The device service's side of transaction 1: it hands the caller's data on to
		/// the target binder, as its own call.</summary>
		internal static object OnTransactRemote (object [] a)
		{
			var data = ParcelData.Of (a [1]);
			data.Enforce (Descriptor);
			var target = (JavaObject) data.Read ();
			var code = (int) data.Read ();
			var flags = (int) data.Read ();
			var forwarded = Vm.New ("android/os/Parcel");
			ParcelData.Of (forwarded).AppendFrom (data, data.Position);
			return target.Call (Transact, code, forwarded, a [2], flags);
		}

		/// <summary>How the device hands its binder to the app: through the app's provider.</summary>
		internal static void SendBinder (JavaObject provider, JavaObject binder)
		{
			var extras = BundleData.New ((ProviderBinderKey, Container (binder)));
			provider.Call ("call.(Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Landroid/os/Bundle;", new JavaString ("sendBinder"), null, extras);
		}
	}
}
