/*
 * Exercises the static client API against a PrivilegedService started in this process: delivery
 * and death of the service binder, listeners and events, permission requests, remote processes,
 * ShizukuBinderWrapper, user services, the content provider, BinderContainer and the generated
 * constants. The API keeps the current binder and its listeners in static state shared by all
 * tests, so most tests first call Deliver to install a fresh service, and handlers and listeners
 * added here are removed before the test ends. The small classes only count or record what reaches
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.Content;
using Android.OS;
using Lorvavel.Shizuku;
using Lorvavel.Shizuku.Shared;
using Moe.Shizuku.Api;
using Moe.Shizuku.Server;
using StandIn;
using Xunit;
using ShizukuApi = Lorvavel.Shizuku.Shizuku;

namespace Tests.Shizuku
{
	class ReceivedListener : Java.Lang.Object, ShizukuApi.IOnBinderReceivedListener
	{
		public int Count;
		public void OnBinderReceived () => Count++;
	}

	class DeathListener : Java.Lang.Object, IBinderDeathRecipient
	{
		public int Count;
		public void BinderDied () => Count++;
	}

	class Connection : Java.Lang.Object, IServiceConnection
	{
		public ComponentName Name;
		public IBinder Service;
		public int Disconnects;
		public void OnServiceConnected (ComponentName name, IBinder service) { Name = name; Service = service; }
		public void OnServiceDisconnected (ComponentName name) => Disconnects++;
	}

	/// <summary>A binder of some other service: it echoes a transaction and records dumps.</summary>
	class Echo : Binder
	{
		public readonly List<string> Dumps = new List<string> ();
		protected override bool OnTransact (int code, Parcel data, Parcel reply, TransactionFlags flags)
		{
			reply.WriteString (data.ReadString () + code + flags);
			return true;
		}
		public override void Dump (Java.IO.FileDescriptor fd, string [] args) { lock (Dumps) Dumps.Add (string.Join (" ", args)); }
	}

	class AppProvider : ShizukuProvider
	{
		public bool Created;
		public override bool OnCreate () { Created = true; return base.OnCreate (); }
	}

	public class ApiTests
	{
		/// <summary>
		/// Hands the new service's binder to the API as if it had just arrived from the server;
		/// each Deliver replaces the binder before it.
		/// </summary>
		static PrivilegedService Deliver (int version = 13, int patch = 0)
		{
			var device = PrivilegedService.Start (version, patch);
			ShizukuApi.OnBinderReceived (device.Binder, "apprec.tests");
			return device;
		}

		/// <summary>
		/// Polls every 20 ms for up to 250 rounds, about 5 s, then asserts, for work finished on
		/// another thread.
		/// </summary>
		static void Until (Func<bool> done)
		{
			for (int i = 0; i < 250 && !done (); i++)
				Thread.Sleep (20);
			Assert.True (done ());
		}

		[Fact]
		public void TheBinderArrivesAndDiesWithItsListenersTold ()
		{
			var shizuku = new ShizukuApi ();
			int received = 0, dead = 0;
			EventHandler onReceived = (s, e) => received++, onDead = (s, e) => dead++;
			shizuku.BinderReceived += onReceived;
			shizuku.BinderDead += onDead;
			var plain = new ReceivedListener ();
			ShizukuApi.AddBinderReceivedListener (plain);
			try {
				var device = Deliver ();
				Assert.Same (device.Binder, ShizukuApi.Binder);
				Assert.True (ShizukuApi.PingBinder ());
				// One delivery has told the C# event and the plain listener once each.
				Assert.Equal ((1, 1), (received, plain.Count));

				var sticky = new ReceivedListener ();
				// A sticky listener added while a binder is present is called at once.
				ShizukuApi.AddBinderReceivedListenerSticky (sticky);
				Assert.Equal (1, sticky.Count);
				Assert.True (ShizukuApi.RemoveBinderReceivedListener (sticky));
				// The second removal finds nothing and returns false.
				Assert.False (ShizukuApi.RemoveBinderReceivedListener (sticky));

				var restarted = Deliver ();
				// Exiting the replaced service raises no BinderDead; only the current binder's
				// death counts.
				ShizukuServiceStub.AsInterface (device.Binder).Exit ();
				Assert.Equal (0, dead);
				Assert.Same (restarted.Binder, ShizukuApi.Binder);

				// Exiting the current service raises BinderDead once and clears the binder, after
				// which Version throws IllegalStateException.
				ShizukuApi.Exit ();
				Assert.Equal (1, dead);
				Assert.False (ShizukuApi.PingBinder ());
				Assert.Null (ShizukuApi.Binder);
				Assert.Throws<Java.Lang.IllegalStateException> (() => ShizukuApi.Version);

				shizuku.BinderReceived -= onReceived;
				Deliver ();
				// received stays 2 from the two earlier deliveries, plain reaches 3 with this one,
				// and the removed sticky listener stays 1.
				Assert.Equal ((2, 3, 1), (received, plain.Count, sticky.Count));
			} finally {
				shizuku.BinderReceived -= onReceived;
				shizuku.BinderDead -= onDead;
				ShizukuApi.RemoveBinderReceivedListener (plain);
			}
		}

		[Fact]
		public void TheHostCanHandTheBinderOverThroughTheProvider ()
		{
			var provider = new AppProvider ();
			// CreateProvider runs the provider's OnCreate, which the override records.
			Assert.True (Device.CreateProvider (provider));
			Assert.True (provider.Created);
			var device = PrivilegedService.Start (13);

			// The device pushes its binder through the provider instead of Deliver, and the API
			// ends up holding it.
			device.SendBinder (provider);

			Assert.Same (device.Binder, ShizukuApi.Binder);
			Assert.Equal (13, ShizukuApi.Version);
		}

		[Fact]
		public void ServiceFactsAreWhatTheServiceReports ()
		{
			Deliver (13, 3);
			// The service runs in this process, so its uid is this process's uid; 13 and 3 are
			// what Start was given.
			Assert.Equal ((AidlTests.ProcessUid (), 13, 3, false), (ShizukuApi.Uid, ShizukuApi.Version, ShizukuApi.ServerPatchVersion, ShizukuApi.IsPreV11));
			Assert.Equal (ShizukuApiConstants.ServerVersion, ShizukuApi.LatestServiceVersion);
			Assert.Equal (ShizukuServiceStub.AsInterface (ShizukuApi.Binder).SELinuxContext, ShizukuApi.SELinuxContext);

			// A service reporting version 10 counts as older than 11.
			Deliver (10);
			Assert.True (ShizukuApi.IsPreV11);
		}

		[Fact]
		public void PermissionIsDeniedUntilGrantedAndResultsReachTheListeners ()
		{
			var device = Deliver ();
			device.Permissions.Add ("android.permission.GRANT_RUNTIME_PERMISSIONS");
			device.ShouldShowRationale = true;
			var shizuku = new ShizukuApi ();
			var results = new List<(int, int)> ();
			EventHandler<ShizukuApi.RequestPermissionResultEventArgs> onResult = (s, e) => results.Add ((e.P0, e.P1));
			shizuku.RequestPermissionResult += onResult;
			try {
				Assert.Equal (-1, ShizukuApi.CheckSelfPermission ());
				Assert.True (ShizukuApi.ShouldShowRequestPermissionRationale ());
				// 41 is denied while AllowOnRequest is off; 42 is granted after it is set.
				ShizukuApi.RequestPermission (41);
				device.AllowOnRequest = true;
				ShizukuApi.RequestPermission (42);
				Assert.Equal (0, ShizukuApi.CheckSelfPermission ());

				var answer = new Bundle ();
				answer.PutBoolean ("shizuku:request-permission-reply-allowed", false);
				// A confirmation result with allowed false arrives as -1 for request code 43 and
				// withdraws the grant.
				ShizukuApi.DispatchPermissionConfirmationResult (10001, 2, 43, answer);
				// Each event carries the request code and a grant result, 0 for granted or -1 for
				// denied.
				Assert.Equal (new [] { (41, -1), (42, 0), (43, -1) }, results);
				Assert.Equal (-1, ShizukuApi.CheckSelfPermission ());
			} finally {
				shizuku.RequestPermissionResult -= onResult;
			}
			// Remote permission checks read the device's own permission set.
			Assert.Equal ((0, -1), (ShizukuApi.CheckRemotePermission ("android.permission.GRANT_RUNTIME_PERMISSIONS"), ShizukuApi.CheckRemotePermission ("android.permission.REBOOT")));
			ShizukuApi.UpdateFlagsForUid (10001, 0xf0, 0x30);
			// Only the bits both arguments share are stored, 0xf0 & 0x30 = 0x30, and mask 0xff
			// reads them back.
			Assert.Equal (0x30, ShizukuApi.GetFlagsForUid (10001, 0xff));
		}

		[Fact]
		public void NewProcessRunsOnTheServiceSide ()
		{
			Deliver ();
			var dir = Directory.CreateTempSubdirectory ().FullName;

			var process = ShizukuApi.NewProcess (new [] { "/bin/sh", "-c", "read line; pwd; echo \"$WHO $line\"; echo oops >&2; exit 3" }, new [] { "WHO=shizuku ✓" }, dir);

			Assert.IsType<ShizukuRemoteProcess> (process);
			// The shell is blocked in read, so the process is still running and ExitValue throws.
			Assert.Throws<Java.Lang.IllegalThreadStateException> (() => process.ExitValue ());
			// OutputStream feeds the process's stdin; closing it after one line lets read return.
			using (var input = process.OutputStream)
				input.Write ("héllo\n"u8);
			// pwd prints the directory passed in, then $WHO and the line read; non-ASCII text
			// survives the trip.
			Assert.Equal (dir + "\nshizuku ✓ héllo\n", new StreamReader (process.InputStream).ReadToEnd ());
			Assert.Equal ("oops\n", new StreamReader (process.ErrorStream).ReadToEnd ());
			Assert.Equal ((3, 3), (process.WaitFor (), process.ExitValue ()));

			var sleeping = ShizukuApi.NewProcess (new [] { "sleep", "30" }, null, null);
			sleeping.Destroy ();
			// A destroyed process does not end normally, so its code is not 0.
			Assert.NotEqual (0, sleeping.WaitFor ());
		}

		[Fact]
		public void TheWrapperSendsTransactionsThroughTheService ()
		{
			Deliver ();
			var echo = new Echo ();
			var wrapper = new ShizukuBinderWrapper (echo);
			var data = Parcel.Obtain ();
			data.WriteString ("héllo ");
			var reply = Parcel.Obtain ();

			// Echo answers with its string plus code and flags, "héllo " + 7 + "Oneway", so the
			// call arrived with code and flags intact.
			Assert.True (wrapper.Transact (7, data, reply, TransactionFlags.Oneway));
			Assert.Equal ("héllo 7Oneway", reply.ReadString ());

			// The wrapper offers no local interface, so AsInterface builds a proxy whose calls
			// reach the CsService by transaction.
			var service = ShizukuServiceStub.AsInterface (new ShizukuBinderWrapper (new CsService ()));
			Assert.Equal (99, service.Version);
		}

		[Fact]
		public void TheWrapperAnswersForTheOriginalBinder ()
		{
			var original = new CsService ();
			var wrapper = new ShizukuBinderWrapper (original);
			Assert.Equal ("moe.shizuku.server.IShizukuService", wrapper.InterfaceDescriptor);
			Assert.True (wrapper.PingBinder ());
			Assert.True (wrapper.IsBinderAlive);
			// QueryLocalInterface is null even though the original has one, keeping callers on the
			// transaction path.
			Assert.Null (wrapper.QueryLocalInterface ("moe.shizuku.server.IShizukuService"));

			var echo = new Echo ();
			var dumping = new ShizukuBinderWrapper (echo);
			dumping.Dump (new Java.IO.FileDescriptor (new MemoryStream ()), new [] { "--all" });
			// DumpAsync finishes on another thread, so Until waits for both; only the synchronous
			// dump's position is certain.
			dumping.DumpAsync (null, new [] { "--later" });
			Until (() => echo.Dumps.Count == 2);
			Assert.Equal ("--all", echo.Dumps [0]);

			var device = PrivilegedService.Start (13);
			var deviceWrapper = new ShizukuBinderWrapper (device.Binder);
			var kept = new DeathListener ();
			var dropped = new DeathListener ();
			deviceWrapper.LinkToDeath (kept, 0);
			deviceWrapper.LinkToDeath (dropped, 0);
			// Unlinking succeeds once; a second unlink finds nothing.
			Assert.True (deviceWrapper.UnlinkToDeath (dropped, 0));
			Assert.False (deviceWrapper.UnlinkToDeath (dropped, 0));
			// When the wrapped service exits, only the recipient still linked is told.
			ShizukuServiceStub.AsInterface (device.Binder).Exit ();
			Assert.Equal ((1, 0), (kept.Count, dropped.Count));
			Assert.False (deviceWrapper.IsBinderAlive);
		}

		[Fact]
		public void UserServicesAreBoundPeekedAndUnbound ()
		{
			Deliver ();
			var component = new ComponentName ("apprec.tests", "apprec.tests.Worker");
			var args = new ShizukuApi.UserServiceArgs (component);
			// Each builder call returns the same args object, so settings chain.
			Assert.Same (args, args.Daemon (false).Debuggable (true).ProcessNameSuffix ("worker").Tag ("w1").Version (2));
			var connection = new Connection ();

			// Peek reports false before any service is bound for these args.
			Assert.False (ShizukuApi.PeekUserService (args, connection));
			ShizukuApi.BindUserService (args, connection);
			Assert.Same (component, connection.Name);
			Assert.True (connection.Service.PingBinder ());
			Assert.True (ShizukuApi.PeekUserService (args, connection));

			// Unbinding with remove set disconnects once and kills the service binder, after which
			// Peek finds nothing.
			ShizukuApi.UnbindUserService (args, connection, true);
			Assert.Equal (1, connection.Disconnects);
			Assert.False (connection.Service.PingBinder ());
			Assert.False (ShizukuApi.PeekUserService (args, connection));
		}

		[Fact]
		public void AnAttachedUserServiceBinderReachesItsConnections ()
		{
			Deliver ();
			var own = new Binder ();
			var options = new Bundle ();
			options.PutString ("shizuku:user-service-arg-tag", "solo");
			var connection = new Connection ();

			// A binder attached under tag "solo" is handed back as is to a bind by that tag, even
			// with no component.
			ShizukuApi.AttachUserService (own, options);
			ShizukuApi.BindUserService (new ShizukuApi.UserServiceArgs (null).Tag ("solo"), connection);

			Assert.Same (own, connection.Service);
		}

		[Fact]
		public void JavaSideApplicationReachesACSharpServiceThroughItsInvoker ()
		{
			var svc = new CsService ();
			// Delivering a C# service makes the API attach its Java-side application, which
			// reaches CsService as an Invoker; Version is then answered by CsService.
			ShizukuApi.OnBinderReceived (svc, "apprec.tests");

			Assert.Equal ("IShizukuApplicationInvoker", svc.App.GetType ().Name);
			Assert.Equal (99, ShizukuApi.Version);
		}

		[Fact]
		public void TheProviderReachesTheJavaSide ()
		{
			var provider = new ShizukuProvider ();
			Assert.True (provider.OnCreate ());
			var uri = Android.Net.Uri.Parse ("content://apprec.tests.shizuku");
			// The provider serves no content: null or 0 for each operation.
			Assert.Null (provider.Query (uri, new [] { "a" }, null, null, null));
			Assert.Null (provider.Insert (uri, new ContentValues ()));
			Assert.Equal ((0, 0), (provider.Update (uri, null, "x=?", new [] { "1" }), provider.Delete (uri, null, null)));
			Assert.Null (provider.GetType (uri));
			ShizukuProvider.DisableAutomaticSuiInitialization ();

			var device = Deliver ();
			var listener = new ReceivedListener ();
			ShizukuApi.AddBinderReceivedListener (listener);
			var shizuku = new ShizukuApi ();
			int results = 0;
			EventHandler<ShizukuApi.RequestPermissionResultEventArgs> onResult = (s, e) => results++;
			shizuku.RequestPermissionResult += onResult;
			try {
				// While this process is marked as the provider process, the request delivers no
				// binder.
				ShizukuProvider.SetIsProviderProcess (true);
				ShizukuProvider.RequestBinderForNonProviderProcess (Android.App.Application.Context);
				Assert.Equal (0, listener.Count);
				// With multi-process support off, the same request delivers the current binder
				// once.
				ShizukuProvider.EnableMultiProcessSupport (false);
				ShizukuProvider.RequestBinderForNonProviderProcess (Android.App.Application.Context);
				Assert.Equal (1, listener.Count);
				Assert.Same (device.Binder, ShizukuApi.Binder);
				// One permission request raises one result event.
				ShizukuApi.RequestPermission (5);
				Assert.Equal (1, results);
			} finally {
				shizuku.RequestPermissionResult -= onResult;
				ShizukuApi.RemoveBinderReceivedListener (listener);
				// Leaves the process marked as the provider process for later tests.
				ShizukuProvider.SetIsProviderProcess (true);
			}
		}

		[Fact]
		public void ABinderContainerTravelsInAParcel ()
		{
			var first = new Binder ();
			var container = new BinderContainer (first);
			Assert.Same (first, container.Binder);
			var second = new Binder ();
			// The binder is settable, and the one written to the parcel is the latest.
			container.Binder = second;
			Assert.Equal (0, container.DescribeContents ());

			var parcel = Parcel.Obtain ();
			container.WriteToParcel (parcel, ParcelableWriteFlags.None);
			// Rewinding to 0 makes reading start at the written data rather than at its end.
			parcel.SetDataPosition (0);
			var back = Assert.IsType<BinderContainer> (BinderContainer.Creator.CreateFromParcel (parcel));

			// Within one process the parcel gives back the same binder object.
			Assert.Same (second, back.Binder);
		}

		[Fact]
		public void ConstantsClassesConstruct ()
		{
			// Both constants classes can be built as Java objects with a live handle.
			Assert.NotEqual (IntPtr.Zero, new ShizukuApiConstants ().Handle);
			Assert.NotEqual (IntPtr.Zero, new BuildConfig ().Handle);
			Assert.Equal (("moe.shizuku.server.IShizukuService", 1, 12), (ShizukuApiConstants.BinderDescriptor, ShizukuApiConstants.BINDERTRANSACTIONTransact, ShizukuApiConstants.ServerVersion));
			Assert.Equal (("release", false, "lorvavel.shizuku.shared"), (BuildConfig.BuildType, BuildConfig.Debug, BuildConfig.LibraryPackageName));
		}
	}
}
