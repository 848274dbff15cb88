/*
 * Checks that SettingHelper's static properties store each value as a named Setting row and read
 * it back with defaults, that CheckUpdate pulls newer lists from the package server, and that
 * SaveSys and RemoveSys keep a snapshot of system apps as ApplicationInfo rows. Property reads
 * reflect rows written straight into the database, so tests can plant values there and inspect
 * results through a fresh Database. xUnit builds a new instance per test, so each constructor
 * empties the tables first, and Host turns off parallel runs so no two tests share these tables at
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AppRec.Libs.DB;
using AppRec.Libs.DB.Tables;
using AppRec.Libs.Models;
using StandIn;
using Xunit;

namespace Tests.AppRec
{
	public class SettingsTests
	{
		/// <summary>
		/// Runs before every test in this class; with no Setting or ApplicationInfo rows left,
		/// every property starts from its default.
		/// </summary>
		public SettingsTests ()
		{
			using var db = new Database ();
			db.Connection.DeleteAll<Setting> ();
			db.Connection.DeleteAll<ApplicationInfo> ();
		}

		[Fact]
		public void SettingsAreStoredInTheDatabaseAndReadBack ()
		{
			SettingHelper.ExecType = ExecType.Brevent;
			// A value above the int range checks that update times round-trip as long.
			SettingHelper.DisableUpdateTime = 1700000000123;
			SettingHelper.RemoveableUpdateTime = 42;
			SettingHelper.CanDisabledList = new List<string> { "a.b", "c.d" };
			SettingHelper.NotDisablableList = new List<string> { "e.f" };
			SettingHelper.CanRemoveableList = new List<string> { "g.h" };
			SettingHelper.NotRemoveableList = null;

			Assert.Equal (ExecType.Brevent, SettingHelper.ExecType);
			Assert.Equal (1700000000123, SettingHelper.DisableUpdateTime);
			Assert.Equal (42, SettingHelper.RemoveableUpdateTime);
			Assert.Equal (new [] { "a.b", "c.d" }, SettingHelper.CanDisabledList);
			Assert.Equal (new [] { "e.f" }, SettingHelper.NotDisablableList);
			Assert.Equal (new [] { "g.h" }, SettingHelper.CanRemoveableList);
			// A null list is read back as a one-element list holding an empty string, not as null.
			Assert.Equal (new [] { "" }, SettingHelper.NotRemoveableList);
			var folder = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData);
			// Host points XDG_CONFIG_HOME at a private folder, which .NET on Linux uses for
			// ApplicationData, so the database file lands there.
			Assert.True (File.Exists (Path.Combine (folder, "data.db")));
		}

		[Fact]
		public void SavingAgainUpdatesTheRowInsteadOfAddingOne ()
		{
			// Two saves under one name must leave one row with the later value.
			SettingHelper.DisableUpdateTime = 1;
			SettingHelper.DisableUpdateTime = 2;

			using var db = new Database ();
			Assert.Single (db.Connection.Table<Setting> ().Where (x => x.Name == "DisableUpdateTime").ToList ());
			// ExecType is never set here, yet exactly one ExecType row must exist after the saves.
			Assert.Single (db.Connection.Table<Setting> ().Where (x => x.Name == "ExecType").ToList ());
			Assert.Equal (2, SettingHelper.DisableUpdateTime);
		}

		[Fact]
		public void MissingOrBadValuesFallBackToDefaults ()
		{
			// Rows are inserted directly, bypassing SettingHelper, to feed it values it would not
			// store itself.
			using (var db = new Database ()) {
				db.Connection.DeleteAll<Setting> ();
				db.Connection.Insert (new Setting { Name = "RemoveableUpdateTime", Value = "soon" });
			}

			// No DisableUpdateTime row gives 0, and "soon" is not a number, so
			// RemoveableUpdateTime also gives 0.
			Assert.Equal (0L, SettingHelper.DisableUpdateTime);
			Assert.Equal (0L, SettingHelper.RemoveableUpdateTime);
			// A missing list reads as the same single empty string as a stored null.
			Assert.Equal (new [] { "" }, SettingHelper.CanDisabledList);

			using (var db = new Database ()) {
				db.Connection.DeleteAll<Setting> ();
				db.Connection.Insert (new Setting { Name = "ExecType", Value = "x" });
			}
			// An ExecType text that names no member falls back to Shizuku.
			Assert.Equal (ExecType.Shizuku, SettingHelper.ExecType);
		}
	}

	public class CheckUpdateTests
	{
		/// <summary>
		/// With no Setting rows both local stamps are 0; the server then offers the disable lists
		/// stamped 100 and the remove lists stamped 200.
		/// </summary>
		public CheckUpdateTests ()
		{
			using var db = new Database ();
			db.Connection.DeleteAll<Setting> ();
			File.WriteAllText (Path.Combine (Host.ServerData, "data", "temp_disable_data.json"),
				"{\"UpdateTime\": 100, \"can_disabled\": [\"com.a\", \"com.b\"], \"not_disablable\": [\"android\"]}");
			File.WriteAllText (Path.Combine (Host.ServerData, "data", "temp_remove_data.json"),
				"{\"UpdateTime\": 200, \"can_removeable\": [\"com.c\"], \"not_removeable\": [\"com.d\", \"com.e\"]}");
		}

		[Fact]
		public async Task NewerServerListsReplaceTheLocalOnes ()
		{
			await SettingHelper.CheckUpdate ();

			Assert.Equal (100, SettingHelper.DisableUpdateTime);
			Assert.Equal (new [] { "com.a", "com.b" }, SettingHelper.CanDisabledList);
			Assert.Equal (new [] { "android" }, SettingHelper.NotDisablableList);
			Assert.Equal (200, SettingHelper.RemoveableUpdateTime);
			Assert.Equal (new [] { "com.c" }, SettingHelper.CanRemoveableList);
			Assert.Equal (new [] { "com.d", "com.e" }, SettingHelper.NotRemoveableList);
		}

		[Fact]
		public async Task OlderServerListsLeaveLocalDataAlone ()
		{
			// Equal stamps, 100 against 100, keep the local disable list, so only a strictly newer
			// stamp replaces it; the remove stamp 150 is older than 200 and is replaced.
			SettingHelper.DisableUpdateTime = 100;
			SettingHelper.CanDisabledList = new List<string> { "local" };
			SettingHelper.RemoveableUpdateTime = 150;

			await SettingHelper.CheckUpdate ();

			Assert.Equal (100, SettingHelper.DisableUpdateTime);
			Assert.Equal (new [] { "local" }, SettingHelper.CanDisabledList);
			Assert.Equal (200, SettingHelper.RemoveableUpdateTime);
			Assert.Equal (new [] { "com.c" }, SettingHelper.CanRemoveableList);
		}

		[Fact]
		public async Task ServerDownOrBadReplyLeavesLocalDataAlone ()
		{
			SettingHelper.CanDisabledList = new List<string> { "local" };
			File.WriteAllText (Path.Combine (Host.ServerData, "data", "temp_remove_data.json"), "not json");
			// The try has no catch, so CheckUpdate must return without throwing while the server
			// is gone.
			Host.Server.Dispose ();
			try {
				await SettingHelper.CheckUpdate ();
			} finally {
				// Restarting on the old port keeps the address in http_proxy valid for later
				// tests.
				Host.Server = new PackageServer (Host.ServerData, Host.Server.Port);
			}
			Assert.Equal (0, SettingHelper.DisableUpdateTime);
			Assert.Equal (new [] { "local" }, SettingHelper.CanDisabledList);

			// With the server back the disable file applies (100) while the unparsable remove file
			// leaves its stamp at 0, so the two files are handled independently.
			await SettingHelper.CheckUpdate ();
			Assert.Equal (100, SettingHelper.DisableUpdateTime);
			Assert.Equal (0, SettingHelper.RemoveableUpdateTime);
		}
	}

	public class SnapshotTests
	{
		public SnapshotTests ()
		{
			using var db = new Database ();
			db.Connection.DeleteAll<ApplicationInfo> ();
		}

		/// <summary>
		/// Opens a fresh Database per call so assertions see what SettingHelper committed.
		/// </summary>
		static List<ApplicationInfo> Rows ()
		{
			using var db = new Database ();
			return db.Connection.Table<ApplicationInfo> ().ToList ();
		}

		[Fact]
		public void SystemAppsAreStoredAndRebuilt ()
		{
			var item = new AppItem { Id = 3, PackageName = "com.android.phone", DisplayName = "Phone", IsSystem = true, IsEnabled = true, VersionCode = 34, ClassName = "Phone", Icon = "data:x", OrderChar = "P" };
			// Only system apps are stored; the user app and null add no row.
			SettingHelper.SaveSys (item);
			SettingHelper.SaveSys (new AppItem { PackageName = "com.user.app", IsSystem = false });
			SettingHelper.SaveSys (null);

			var row = Assert.Single (Rows ());
			Assert.Equal ("com.android.phone", row.PackageName);
			// Rebuilding from the stored row must give back every field that was saved.
			var rebuilt = new AppItem (row);
			Assert.Equal ((item.Id, item.PackageName, item.DisplayName, item.IsSystem, item.IsEnabled, item.VersionCode, item.ClassName, item.Icon, item.OrderChar),
				(rebuilt.Id, rebuilt.PackageName, rebuilt.DisplayName, rebuilt.IsSystem, rebuilt.IsEnabled, rebuilt.VersionCode, rebuilt.ClassName, rebuilt.Icon, rebuilt.OrderChar));
		}

		[Fact]
		public void RemoveSysDeletesTheFirstMatchComparedWithoutCase ()
		{
			var item = new AppItem { PackageName = "com.Android.Phone", IsSystem = true };
			SettingHelper.SaveSys (item);
			// The same package saved twice gives two rows.
			SettingHelper.SaveSys (item);
			SettingHelper.SaveSys (new AppItem { PackageName = "com.android.other", IsSystem = true });

			// Matching ignores case, and one call removes only one of the two matching rows.
			SettingHelper.RemoveSys ("COM.ANDROID.PHONE");
			Assert.Equal (2, Rows ().Count);
			Assert.Single (Rows (), r => r.PackageName == "com.Android.Phone");

			SettingHelper.RemoveSys ("com.android.phone");
			// This call finds no match and must change nothing.
			SettingHelper.RemoveSys ("com.android.phone");
			Assert.Equal ("com.android.other", Assert.Single (Rows ()).PackageName);
		}

		[Fact]
		public void BadJsonRebuildsAnEmptyItem ()
		{
			// The PackageName column holds "x" but the rebuilt item's is null, so rebuilding reads
			// only the Json text, and text that fails to parse yields a default item.
			var item = new AppItem (new ApplicationInfo { Json = "{", PackageName = "x" });
			Assert.Null (item.PackageName);
			Assert.False (item.IsSystem);
		}
	}
}
