/*
 * Checks the C# binding of the Shizuku server AIDL interfaces in both directions: calls into the
 * device-side PrivilegedService go through generated Invoker proxies, and the C# stubs CsService
 * and CsProcess answer either locally or, wrapped in Remote, by real transactions. The test types
 * record what reaches them, so each assertion can trace a value from caller to callee. CsApp and
 * CsConnection receive the callbacks a service makes, and objects created on the Java side show
 * that Java peers passed through a proxy arrive as Invokers. ShizukuServiceStub.DefaultImpl is
 * process-wide state that one test sets for the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Moe.Shizuku.Server;
using StandIn;
using Xunit;

namespace Tests.Shizuku
{
	/// <summary>A service written in C#: each member answers from its input.</summary>
	class CsService : ShizukuServiceStub
	{
		/// <summary>
		/// Counts incoming transactions only; a direct call on the local object never passes
		/// through OnTransact.
		/// </summary>
		public int Transactions;
		public IShizukuApplication App;
		public string [] Command, Environment;
		public readonly Dictionary<string, string> Properties = new Dictionary<string, string> ();

		public override bool OnTransact (int code, Parcel data, Parcel reply, int flags)
		{
			Transactions++;
			return base.OnTransact (code, data, reply, flags);
		}

		public override int Version => 99;
		public override int Uid => 2000;
		public override string SELinuxContext => "u:r:shell:s0";
		/// <summary>
		/// Records the command and environment as received, so the test sees how arrays and null
		/// cross a transaction, and returns a CsProcess carrying the directory back.
		/// </summary>
		public override IRemoteProcess NewProcess (string [] p0, string [] p1, string p2) { Command = p0; Environment = p1; return new CsProcess { Directory = p2 }; }
		/// <summary>
		/// Calls the connection back with this service and returns the bundle's "n" entry, 4 in the
		/// Java-side test.
		/// </summary>
		public override int AddUserService (IShizukuServiceConnection p0, Bundle p1) { p0.Connected (this); return p1.GetInt ("n"); }
		/// <summary>
		/// The null-conditional lets AttachApplication(null, ...) succeed while still recording
		/// null.
		/// </summary>
		public override void AttachApplication (IShizukuApplication p0, string p1) { App = p0; p0?.BindApplication (null); }
		public override void AttachUserService (IBinder p0, Bundle p1) { }
		/// <summary>
		/// Returning the length lets the answer trace the argument: "abc" gives 3.
		/// </summary>
		public override int CheckPermission (string p0) => p0.Length;
		public override bool CheckSelfPermission () => true;
		public override void DispatchPackageChanged (Android.Content.Intent p0) { }
		public override void DispatchPermissionConfirmationResult (int p0, int p1, int p2, Bundle p3) { }
		public override void Exit () { }
		/// <summary>
		/// 14 &amp; 7 is 0b1110 &amp; 0b0111 = 0b0110, the 6 the proxy test expects.
		/// </summary>
		public override int GetFlagsForUid (int p0, int p1) => p0 & p1;
		/// <summary>
		/// Falls back to the second argument when the key is absent, so ("none", null) comes back
		/// null.
		/// </summary>
		public override string GetSystemProperty (string p0, string p1) => Properties.TryGetValue (p0, out var v) ? v : p1;
		/// <summary>
		/// Negative uids count as hidden, so -1 gives true.
		/// </summary>
		public override bool IsHidden (int p0) => p0 < 0;
		/// <summary>
		/// Tells the connection it died and reports 0.
		/// </summary>
		public override int RemoveUserService (IShizukuServiceConnection p0, Bundle p1) { p0.Died (); return 0; }
		public override void RequestPermission (int p0) { }
		public override void SetSystemProperty (string p0, string p1) => Properties [p0] = p1;
		public override bool ShouldShowRequestPermissionRationale () => false;
		public override void UpdateFlagsForUid (int p0, int p1, int p2) { }
	}

	class CsProcess : RemoteProcessStub
	{
		public string Directory;
		public bool Destroyed;
		public override bool Alive () => !Destroyed;
		public override void Destroy () => Destroyed = true;
		public override int ExitValue () => 5;
		public override int WaitFor () => 5;
		/// <summary>
		/// True only for a positive wait in "SECONDS": (1, "SECONDS") gives true, (1, "DAYS")
		/// false.
		/// </summary>
		public override bool WaitForTimeout (long p0, string p1) => p1 == "SECONDS" && p0 > 0;
		/// <summary>
		/// All three streams are null, and a null stream stays null across a transaction.
		/// </summary>
		public override ParcelFileDescriptor ErrorStream => null;
		public override ParcelFileDescriptor InputStream => null;
		public override ParcelFileDescriptor OutputStream => null;
	}

	/// <summary>A binder of another process: it has no local interface and hands each
	/// transaction on.</summary>
	class Remote : Binder
	{
		/// <summary>
		/// A plain Binder has no attached interface, so AsInterface finds no local object and
		/// builds an Invoker whose every call lands in OnTransact and is forwarded with code and
		/// flags unchanged.
		/// </summary>
		readonly IBinder target;
		public Remote (IBinder target) { this.target = target; }
		protected override bool OnTransact (int code, Parcel data, Parcel reply, TransactionFlags flags) => target.Transact (code, data, reply, flags);
	}

	class CsApp : Java.Lang.Object, IShizukuApplication
	{
		/// <summary>
		/// Keeps the bundle the service passes at attach time.
		/// </summary>
		public Bundle Bound;
		public readonly List<(int Code, bool Allowed)> Results = new List<(int, bool)> ();
		public void BindApplication (Bundle p0) => Bound = p0;
		/// <summary>
		/// Records each request code with the allowed flag read from the reply bundle.
		/// </summary>
		public void DispatchRequestPermissionResult (int p0, Bundle p1) => Results.Add ((p0, p1.GetBoolean ("shizuku:request-permission-reply-allowed")));
		public void ShowPermissionConfirmation (int p0, int p1, string p2, int p3) { }
		public IBinder AsBinder () => null;
	}

	class CsConnection : Java.Lang.Object, IShizukuServiceConnection
	{
		public IBinder Service;
		public int Deaths;
		public void Connected (IBinder service) => Service = service;
		public void Died () => Deaths++;
		public IBinder AsBinder () => null;
	}

	public class AidlTests
	{
		/// <summary>
		/// Reads the real uid, the first number on the Uid line of /proc/self/status; the
		/// in-process device service reports this uid as its own.
		/// </summary>
		internal static int ProcessUid () => int.Parse (File.ReadLines ("/proc/self/status").First (l => l.StartsWith ("Uid:")).Split ('\t') [1]);

		static string Context ()
		{
			try {
				// The process's SELinux label, trimmed of trailing NUL and newline to match the
				// string the service returns.
				return File.ReadAllText ("/proc/self/attr/current").TrimEnd ('\0', '\n');
			} catch (IOException) {
				// Where the file can't be read, null is the expected context.
				return null;
			}
		}

		[Fact]
		public void TheDeviceServiceAnswersThroughTheInvoker ()
		{
			// Starts a device service reporting version 13; its permission set, hidden uids and
			// flags are what the queries below read.
			var device = PrivilegedService.Start (13);
			device.Permissions.Add ("android.permission.WRITE_SECURE_SETTINGS");
			device.HiddenUids.Add (10099);
			var service = ShizukuServiceStub.AsInterface (device.Binder);

			Assert.Equal ("IShizukuServiceInvoker", service.GetType ().Name);
			Assert.Equal ((13, ProcessUid (), Context ()), (service.Version, service.Uid, service.SELinuxContext));
			// 0 means granted and -1 denied, the Android PackageManager values.
			Assert.Equal ((0, -1), (service.CheckPermission ("android.permission.WRITE_SECURE_SETTINGS"), service.CheckPermission ("android.permission.REBOOT")));
			Assert.Equal ((true, false), (service.IsHidden (10099), service.IsHidden (10100)));
			service.SetSystemProperty ("persist.demo", "on");
			Assert.Equal (("on", "fallback"), (service.GetSystemProperty ("persist.demo", "x"), service.GetSystemProperty ("missing", "fallback")));
			// The first update leaves only 0b010, the bit both arguments share; the second adds
			// 0b001, so reading through 0b111 gives 0b011, while a uid never updated reads 0.
			service.UpdateFlagsForUid (10099, 0b110, 0b011);
			service.UpdateFlagsForUid (10099, 0b001, 0b001);
			Assert.Equal ((0b011, 0), (service.GetFlagsForUid (10099, 0b111), service.GetFlagsForUid (1, 0b111)));
			// Nothing has granted the caller, so this is false.
			Assert.False (service.CheckSelfPermission ());
			device.ShouldShowRationale = true;
			Assert.True (service.ShouldShowRequestPermissionRationale ());
			service.DispatchPackageChanged (new Android.Content.Intent ("android.intent.action.PACKAGE_REMOVED"));
			Assert.Equal ("android.intent.action.PACKAGE_REMOVED", Assert.Single (device.PackageChanges).Action);
			// The Invoker hands back the binder it was built on.
			Assert.Same (device.Binder, service.AsBinder ());
		}

		[Fact]
		public void ExitKillsTheServiceBinder ()
		{
			var device = PrivilegedService.Start (13);
			var binder = device.Binder;
			var service = ShizukuServiceStub.AsInterface (binder);
			Assert.True (binder.PingBinder ());

			// Exit kills the binder: pings fail and any further transaction throws
			// DeadObjectException.
			service.Exit ();

			Assert.True (device.Exited);
			Assert.False (binder.PingBinder ());
			Assert.False (binder.IsBinderAlive);
			Assert.Throws<DeadObjectException> (() => binder.Transact (1, Parcel.Obtain (), Parcel.Obtain (), 0));
		}

		[Fact]
		public void NewProcessRunsTheCommandWithItsEnvironmentAndDirectory ()
		{
			var dir = Directory.CreateTempSubdirectory ().FullName;
			var service = ShizukuServiceStub.AsInterface (PrivilegedService.Start (13).Binder);
			// The script writes $GREETING to trace.txt by a relative path, so the file proves both
			// the environment and the working directory, then prints to stdout and exits 3;
			// non-ASCII text checks the encoding both ways.
			var command = new [] { "/bin/sh", "-c", "printf '%s' \"$GREETING\" > trace.txt; printf 'out ✓'; exit 3" };

			var process = service.NewProcess (command, new [] { "GREETING=héllo ✓" }, dir);

			Assert.Equal ("IRemoteProcessInvoker", process.GetType ().Name);
			Assert.Equal (3, process.WaitFor ());
			Assert.Equal ((3, false), (process.ExitValue (), process.Alive ()));
			Assert.Equal ("héllo ✓", File.ReadAllText (Path.Combine (dir, "trace.txt")));
			// InputStream is the process's standard output, as in Java's Process.
			Assert.Equal ("out ✓", new StreamReader (process.InputStream.Stream).ReadToEnd ());
			// The command array must be left as passed.
			Assert.Equal ("/bin/sh", command [0]);
			Assert.NotNull (process.ErrorStream);
			Assert.NotNull (process.OutputStream);
		}

		[Fact]
		public void ARunningProcessCanBeWaitedForAndDestroyed ()
		{
			var service = ShizukuServiceStub.AsInterface (PrivilegedService.Start (13).Binder);
			var process = service.NewProcess (new [] { "sleep", "30" }, null, null);

			// A 50 ms wait on a 30 s sleep times out, and asking a running process for its exit
			// value throws, as Java's Process does.
			Assert.False (process.WaitForTimeout (50, "MILLISECONDS"));
			Assert.True (process.Alive ());
			Assert.Throws<Java.Lang.IllegalThreadStateException> (() => process.ExitValue ());
			process.Destroy ();
			Assert.True (process.WaitForTimeout (10, "SECONDS"));
			Assert.False (process.Alive ());
			// A program that can't be started makes NewProcess itself throw.
			Assert.Throws<Java.IO.IOException> (() => service.NewProcess (new [] { "/no/such/program" }, null, null));
		}

		[Fact]
		public void ACSharpServiceIsItsOwnLocalInterface ()
		{
			var svc = new CsService ();

			// A local stub is returned as is, so calls on it make no transaction.
			Assert.Same (svc, ShizukuServiceStub.AsInterface (svc));
			Assert.Same (svc, svc.AsBinder ());
			Assert.Equal ("moe.shizuku.server.IShizukuService", svc.InterfaceDescriptor);
			// A null binder gives a null interface.
			Assert.Null (ShizukuServiceStub.AsInterface (null));
		}

		[Fact]
		public void CallsFromAnotherProcessReachTheCSharpOverridesByTransaction ()
		{
			var svc = new CsService ();
			// Remote hides the local interface, forcing every call onto the Invoker path.
			var proxy = ShizukuServiceStub.AsInterface (new Remote (svc));

			Assert.Equal ("IShizukuServiceInvoker", proxy.GetType ().Name);
			Assert.Equal ((99, 2000, "u:r:shell:s0"), (proxy.Version, proxy.Uid, proxy.SELinuxContext));
			proxy.SetSystemProperty ("名前", "値 ✓");
			Assert.Equal ("値 ✓", proxy.GetSystemProperty ("名前", null));
			Assert.Null (proxy.GetSystemProperty ("none", null));
			Assert.Equal ((6, true, false), (proxy.GetFlagsForUid (14, 7), proxy.IsHidden (-1), proxy.ShouldShowRequestPermissionRationale ()));
			Assert.Equal (3, proxy.CheckPermission ("abc"));
			var process = proxy.NewProcess (new [] { "ls", "-l" }, null, "/tmp");
			Assert.Equal (new [] { "ls", "-l" }, svc.Command);
			Assert.Null (svc.Environment);
			// In one process the reply gives back the original CsProcess, not a proxy.
			Assert.Equal ("/tmp", Assert.IsType<CsProcess> (process).Directory);
			proxy.AttachApplication (null, null);
			// A null application crosses as null.
			Assert.Null (svc.App);
			// Twelve: three property reads, set, two gets, flags, hidden, rationale,
			// CheckPermission, NewProcess and AttachApplication; AsInterface itself sends none.
			Assert.Equal (12, svc.Transactions);
		}

		[Fact]
		public void ADefaultImplCanBeSetOnceAndReadBack ()
		{
			var fallback = new ShizukuServiceDefault ();

			// A null default is refused with false; the first real one is accepted and a second
			// set throws, so DefaultImpl can be set once per process.
			Assert.False (ShizukuServiceStub.SetDefaultImpl (null));
			Assert.True (ShizukuServiceStub.SetDefaultImpl (fallback));
			Assert.Same (fallback, ShizukuServiceStub.DefaultImpl);
			Assert.Throws<Java.Lang.IllegalStateException> (() => ShizukuServiceStub.SetDefaultImpl (fallback));
		}

		[Fact]
		public void ACSharpRemoteProcessAnswersLocallyAndByTransaction ()
		{
			var local = new CsProcess ();
			Assert.Same (local, RemoteProcessStub.AsInterface (local));
			// No default was ever set for the process interface.
			Assert.Null (RemoteProcessStub.DefaultImpl);

			var remote = RemoteProcessStub.AsInterface (new Remote (local));

			Assert.Equal ("IRemoteProcessInvoker", remote.GetType ().Name);
			Assert.Equal ((5, 5, true), (remote.WaitFor (), remote.ExitValue (), remote.Alive ()));
			Assert.Equal ((true, false), (remote.WaitForTimeout (1, "SECONDS"), remote.WaitForTimeout (1, "DAYS")));
			remote.Destroy ();
			Assert.True (local.Destroyed);
			Assert.False (remote.Alive ());
			Assert.Null (remote.InputStream);
		}

		[Fact]
		public void TheDefaultsAnswerJavaDefaults ()
		{
			var process = new RemoteProcessDefault ();
			// Default implementations return Java's zero values: 0, false and null.
			Assert.Equal ((0, 0, false, false), (process.WaitFor (), process.ExitValue (), process.Alive (), process.WaitForTimeout (1, "SECONDS")));
			Assert.Null (process.ErrorStream);
			Assert.Null (process.AsBinder ());

			var service = new ShizukuServiceDefault ();
			Assert.Equal ((0, 0, null, false), (service.Version, service.Uid, service.SELinuxContext, service.CheckSelfPermission ()));
			Assert.Null (service.NewProcess (new [] { "x" }, null, null));
			Assert.Null (service.GetSystemProperty ("a", "b"));
		}

		[Fact]
		public void CSharpCallbacksHearFromTheDeviceService ()
		{
			// Version 13, patch 2.
			var device = PrivilegedService.Start (13, 2);
			var service = ShizukuServiceStub.AsInterface (device.Binder);
			var app = new CsApp ();

			service.AttachApplication (app, "apprec.tests");
			// Attaching replies through BindApplication with the service's version, patch and uid,
			// and with permission not yet granted.
			Assert.Equal ((13, 2, ProcessUid (), false), (app.Bound.GetInt ("shizuku:attach-reply-version"), app.Bound.GetInt ("shizuku:attach-reply-patch-version"),
				app.Bound.GetInt ("shizuku:attach-reply-uid"), app.Bound.GetBoolean ("shizuku:attach-reply-permission-granted")));

			// Request 7 is denied; once AllowOnRequest is set request 8 is granted and
			// CheckSelfPermission turns true.
			service.RequestPermission (7);
			device.AllowOnRequest = true;
			service.RequestPermission (8);
			Assert.Equal (new [] { (7, false), (8, true) }, app.Results);
			Assert.True (service.CheckSelfPermission ());
			var answer = new Bundle ();
			answer.PutBoolean ("shizuku:request-permission-reply-allowed", false);
			// A confirmation result with allowed false reaches the app under request code 9, the
			// third argument, and takes the grant back.
			service.DispatchPermissionConfirmationResult (10000, 1, 9, answer);
			Assert.Equal ((9, false), app.Results.Last ());
			Assert.False (service.CheckSelfPermission ());
		}

		[Fact]
		public void UserServiceConnectionsHearOfTheStartAndTheEnd ()
		{
			var service = ShizukuServiceStub.AsInterface (PrivilegedService.Start (13).Binder);
			var options = new Bundle ();
			options.PutString ("shizuku:user-service-arg-tag", "worker");
			var connection = new CsConnection ();
			var noCreate = new Bundle ();
			noCreate.PutString ("shizuku:user-service-arg-tag", "other");
			// With no-create set and no service tagged "other", AddUserService returns -1 without
			// connecting.
			noCreate.PutBoolean ("shizuku:user-service-arg-no-create", true);

			Assert.Equal (-1, service.AddUserService (connection, noCreate));
			Assert.Equal (0, service.AddUserService (connection, options));
			Assert.True (connection.Service.PingBinder ());
			// Removal calls Died once and kills the service binder; a second removal finds nothing
			// and returns -1.
			Assert.Equal (0, service.RemoveUserService (connection, options));
			Assert.Equal (1, connection.Deaths);
			Assert.False (connection.Service.PingBinder ());
			Assert.Equal (-1, service.RemoveUserService (connection, options));
		}

		[Fact]
		public void JavaSideCallbacksReachACSharpServiceThroughTheirInvokers ()
		{
			var svc = new CsService ();
			var proxy = ShizukuServiceStub.AsInterface (new Remote (svc));
			// Creates Java objects of the generated $Default classes, so these callbacks live on
			// the Java side, and wraps them for C#.
			var javaApp = Java.Lang.Object.GetObject<IShizukuApplication> (NewJava ("moe/shizuku/server/IShizukuApplication$Default"), JniHandleOwnership.TransferLocalRef);
			var javaConnection = Java.Lang.Object.GetObject<IShizukuServiceConnection> (NewJava ("moe/shizuku/server/IShizukuServiceConnection$Default"), JniHandleOwnership.TransferLocalRef);
			var options = new Bundle ();
			options.PutInt ("n", 4);

			proxy.AttachApplication (javaApp, "pkg");
			// The 4 is CsService echoing the bundle's "n", so bundle and connection both survived
			// the transaction.
			Assert.Equal (4, proxy.AddUserService (javaConnection, options));
			Assert.Equal (0, proxy.RemoveUserService (javaConnection, options));

			// A Java peer sent through the proxy reaches the C# service wrapped in an Invoker.
			Assert.Equal ("IShizukuApplicationInvoker", svc.App.GetType ().Name);
			Assert.Equal ("IShizukuServiceConnectionInvoker", javaConnection.GetType ().Name);
		}

		static IntPtr NewJava (string className)
		{
			// JNI construction in two steps with the no-argument constructor signature; the local
			// reference returned is handed to GetObject with TransferLocalRef, which then owns it.
			var handle = JNIEnv.StartCreateInstance (className, "()V");
			JNIEnv.FinishCreateInstance (handle, "()V");
			return handle;
		}
	}
}
