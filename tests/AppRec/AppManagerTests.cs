/*
 * Checks AppManager against a simulated device package list and the local AppItem table. xUnit
 * builds a new instance for each test, so the constructor gives every test an empty table and the
 * same four installed packages, one of them the app's own. Load finishes in the background and
 * signals through the Callback event, so LoadAndWait subscribes first, calls Load, and blocks
 * until the callback fires. Tests then read AppManager.Instance.Apps and the stored rows. The
 * manager itself is not reset between tests.
 */
using System;
using System.Linq;
using System.Threading;
using AppRec.Libs.DB;
using AppRec.Libs.Extensions;
using AppRec.Libs.Models;
using Android.Content.PM;
using Android.Graphics;
using StandIn;
using Xunit;

namespace Tests.AppRec
{
	public class AppManagerTests
	{
		public AppManagerTests ()
		{
			using (var db = new Database ())
				db.Connection.DeleteAll<AppItem> ();
			Device.Packages.Clear ();
			// The app's own package is installed but is absent from every expected list, so
			// loading is expected to skip it.
			Device.Install (Device.PackageName, "Self", 1, Icon (0xff0000));
			Device.Install ("com.example.browser", "Browser", 12, Icon (0x00ff00), launcherActivity: ".Main");
			Device.Install ("com.example.notes", "中文笔记", 3, Icon (0x0000ff));
			Device.Install ("com.android.settings", "alpha", 33, Icon (0x808080), ApplicationInfoFlags.System);
		}

		/// <summary>
		/// Opaque 2×2 icon: OR-ing with 0xff000000 sets full alpha, so Icon(0x00ff00) paints
		/// 0xff00ff00. The cast needs unchecked because 0xff000000 exceeds int.MaxValue.
		/// </summary>
		internal static Bitmap Icon (int rgb)
		{
			var bitmap = Bitmap.CreateBitmap (2, 2, Bitmap.Config.Argb8888);
			for (int y = 0; y < 2; y++)
				for (int x = 0; x < 2; x++)
					bitmap.SetPixel (x, y, unchecked ((int) 0xff000000) | rgb);
			return bitmap;
		}

		/// <summary>
		/// Subscribing before Load means a callback that fires at once is not missed. The 30-second
		/// wait makes a lost callback fail the test instead of hanging it. The finally block
		/// removes the handler, so a later refresh cannot set this disposed event.
		/// </summary>
		static void LoadAndWait (Action whileRefreshing = null)
		{
			using var done = new ManualResetEventSlim ();
			CallbackObject callback = sender => done.Set ();
			AppManager.Instance.Callback += callback;
			try {
				Assert.True (AppManager.Instance.Load ());
				whileRefreshing?.Invoke ();
				Assert.True (done.Wait (TimeSpan.FromSeconds (30)));
			} finally {
				AppManager.Instance.Callback -= callback;
			}
		}

		[Fact]
		public void LoadRefreshesFromTheDeviceSortsAndStores ()
		{
			LoadAndWait ();

			var apps = AppManager.Instance.Apps;
			// Sorting is by OrderChar, ignoring case. Settings' label "alpha" gives 'a', "Browser"
			// gives 'B', and 中 (read zhong) gives 'z'.
			Assert.Equal (new [] { "com.android.settings", "com.example.browser", "com.example.notes" }, apps.Select (a => a.PackageName));
			Assert.Equal (new [] { "a", "B", "z" }, apps.Select (a => a.OrderChar));
			var browser = apps [1];
			Assert.Equal (("Browser", 12L, true, false), (browser.DisplayName, browser.VersionCode, browser.IsEnabled, browser.IsSystem));
			Assert.True (apps [0].IsSystem);
			Assert.StartsWith ("data:image/png;base64,", browser.Icon);
			// The icon is a PNG data URI. Decoding the text after the comma must give back the
			// green pixel.
			var png = Convert.FromBase64String (browser.Icon.Substring (browser.Icon.IndexOf (',') + 1));
			Assert.Equal (unchecked ((int) 0xff00ff00), BitmapFactory.DecodeByteArray (png, 0, png.Length).GetPixel (1, 1));

			using var db = new Database ();
			Assert.Equal (3, db.Connection.Table<AppItem> ().Count ());
		}

		[Fact]
		public void ALaterLoadUpdatesExistingItemsInPlace ()
		{
			LoadAndWait ();
			var before = AppManager.Instance.Apps.Single (a => a.PackageName == "com.example.browser");
			Device.Packages.Single (p => p.PackageName == "com.example.browser").LongVersionCode = 13;
			Device.Packages.Single (p => p.PackageName == "com.example.browser").ApplicationInfo.Enabled = false;

			// A reader that holds the list keeps the background refresh from changing it meanwhile.
			LoadAndWait (() => {
				// Holding the list's lock while iterating slowly delays the refresh. The count of
				// 3 afterwards shows no item was added twice.
				lock (AppManager.Instance.Apps)
					foreach (var app in AppManager.Instance.Apps)
						Thread.Sleep (200);
			});

			var after = AppManager.Instance.Apps.Single (a => a.PackageName == "com.example.browser");
			Assert.Equal (3, AppManager.Instance.Apps.Count);
			Assert.Equal ((13L, false), (after.VersionCode, after.IsEnabled));
			using var db = new Database ();
			var stored = db.Connection.Table<AppItem> ().Where (a => a.PackageName == "com.example.browser").ToList ();
			Assert.Equal (13, Assert.Single (stored).VersionCode);
			// The same Id means the stored row was updated, not deleted and re-added.
			Assert.Equal (before.Id, stored [0].Id);
		}

		[Fact]
		public void SaveOrUpdateAndDelete ()
		{
			AppManager.Instance.SaveOrUpdate (new AppItem { PackageName = "com.x", DisplayName = "X", VersionCode = 1 });
			// SaveOrUpdate matches on PackageName, so the second call overwrites the first row.
			AppManager.Instance.SaveOrUpdate (new AppItem { PackageName = "com.x", DisplayName = "X2", VersionCode = 2 });
			using (var db = new Database ()) {
				var row = Assert.Single (db.Connection.Table<AppItem> ().ToList ());
				Assert.Equal (("X2", 2L), (row.DisplayName, row.VersionCode));
			}

			AppManager.Instance.Delete ("com.x");
			// Deleting a package with no row must not throw.
			AppManager.Instance.Delete ("com.unknown");
			using (var db = new Database ())
				Assert.Equal (0, db.Connection.Table<AppItem> ().Count ());
		}

		[Fact]
		public void AnUnreadableLabelLeavesTheListUnsorted ()
		{
			// '€' has no Mandarin reading, so its initial cannot be computed. All four apps are
			// still expected, left in install order.
			Device.Install ("com.example.euro", "€uro", 1, Icon (0));
			LoadAndWait ();

			Assert.Equal (4, AppManager.Instance.Apps.Count);
			Assert.Equal (new [] { "com.example.browser", "com.example.notes", "com.android.settings", "com.example.euro" },
				AppManager.Instance.Apps.Select (a => a.PackageName));
		}
	}
}
