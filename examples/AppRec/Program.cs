using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using AppRec.Libs.DB;
using AppRec.Libs.Extensions;
using AppRec.Libs.Models;
using StandIn;

// The host's part: app data in a fresh folder, a stand-in device with a few packages, and the
// stand-in package server, reached as the HTTP proxy.
var root = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "apprec-example-" + Guid.NewGuid ().ToString ("N"))).FullName;
// On Unix, .NET resolves SpecialFolder.ApplicationData from XDG_CONFIG_HOME. Setting it first puts
// LogManager's logs and anything else under ApplicationData inside root.
Environment.SetEnvironmentVariable ("XDG_CONFIG_HOME", Directory.CreateDirectory (Path.Combine (root, "config")).FullName);
using var server = new PackageServer (Path.Combine (AppContext.BaseDirectory, "server"));
// .NET's default HTTP proxy reads http_proxy on Unix, so this must be set before the first request
// in CheckUpdate.
Environment.SetEnvironmentVariable ("http_proxy", server.ProxyUrl);
Device.Reset ("apprec.example", Path.Combine (root, "device"));
Bitmap Icon (int rgb)
{
	var icon = Bitmap.CreateBitmap (4, 4, Bitmap.Config.Argb8888);
	for (int i = 0; i < 16; i++)
		icon.SetPixel (i % 4, i / 4, unchecked ((int) 0xff000000) | rgb);
	return icon;
}
Device.Install ("com.example.browser", "Browser", 120, Icon (0x3366cc), launcherActivity: "com.example.browser.Main");
Device.Install ("com.example.notes", "中文笔记", 7, Icon (0xcc6633));
Device.Install ("com.android.settings", "Settings", 34, Icon (0x888888), ApplicationInfoFlags.System);

// The library, as an app calls it.
SettingHelper.ExecType = ExecType.Shizuku;
Console.WriteLine ($"ExecType: {SettingHelper.ExecType}");
await SettingHelper.CheckUpdate ();
Console.WriteLine ($"Disable list of {SettingHelper.DisableUpdateTime}: can [{string.Join (", ", SettingHelper.CanDisabledList)}], not [{string.Join (", ", SettingHelper.NotDisablableList)}]");
Console.WriteLine ($"Remove list of {SettingHelper.RemoveableUpdateTime}: can [{string.Join (", ", SettingHelper.CanRemoveableList)}], not [{string.Join (", ", SettingHelper.NotRemoveableList)}]");

var loaded = new TaskCompletionSource ();
// The handler is attached before Load so a callback raised synchronously is not missed.
// TrySetResult ignores any later callbacks instead of throwing.
AppManager.Instance.Callback += sender => loaded.TrySetResult ();
AppManager.Instance.Load ();
await loaded.Task;
foreach (var app in AppManager.Instance.Apps) {
	Console.WriteLine ($"[{app.OrderChar}] {app.DisplayName} ({app.PackageName}) v{app.VersionCode} system={app.IsSystem} enabled={app.IsEnabled} icon={app.Icon.Length} chars");
	SettingHelper.SaveSys (app);
}
using (var db = new Database ())
	Console.WriteLine ($"System snapshots: {db.Connection.Table<AppRec.Libs.DB.Tables.ApplicationInfo> ().Count ()}");
SettingHelper.RemoveSys ("COM.ANDROID.SETTINGS");
using (var db = new Database ())
	Console.WriteLine ($"After RemoveSys: {db.Connection.Table<AppRec.Libs.DB.Tables.ApplicationInfo> ().Count ()}");

var context = Android.App.Application.Context;
context.ShowToast (new InvalidOperationException ("no root access"), ToastLength.Short);
Console.WriteLine ($"Toast: {Device.Toasts [^1].Text}");
