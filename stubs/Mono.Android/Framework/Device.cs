// Stand-in for the Android device that runs the app: the state that the framework classes read
// (installed packages, content rows and files, preferences, locale, telephony, storage) and what
// they leave behind (toasts shown, activities started). A test or an example sets it up.
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace StandIn
{
	public static class Device
	{
		static Device () => Reset ("stand.in.app", Path.Combine (Path.GetTempPath (), "stand-in-device"));

		public static string PackageName { get; set; }
		public static string CacheDir { get; set; }
		public static string ExternalStorage { get; set; }
		public static BuildVersionCodes SdkInt { get; set; }
		public static string Imei { get; set; }
		public static Java.Util.Locale Locale { get; set; }

		public static List<PackageInfo> Packages { get; } = new List<PackageInfo> ();
		/// <summary>Rows a content provider answers for a URI.</summary>
		public static Dictionary<string, List<Dictionary<string, object>>> Content { get; } = new Dictionary<string, List<Dictionary<string, object>>> ();
		/// <summary>Bytes a content provider opens for a URI.</summary>
		public static Dictionary<string, byte []> Files { get; } = new Dictionary<string, byte []> ();
		public static Dictionary<string, Dictionary<string, object>> Preferences { get; } = new Dictionary<string, Dictionary<string, object>> ();
		public static List<(string Text, ToastLength Length)> Toasts { get; } = new List<(string, ToastLength)> ();
		public static List<Intent> StartedActivities { get; } = new List<Intent> ();

		/// <summary>A fresh device with this app installed and its folders under root.</summary>
		public static void Reset (string packageName, string root)
		{
			PackageName = packageName;
			CacheDir = Path.Combine (root, "cache");
			ExternalStorage = Path.Combine (root, "sdcard");
			Directory.CreateDirectory (CacheDir);
			SdkInt = BuildVersionCodes.Tiramisu;
			Imei = null;
			Locale = new Java.Util.Locale ("en", "US");
			Packages.Clear ();
			Content.Clear ();
			Files.Clear ();
			Preferences.Clear ();
			Toasts.Clear ();
			StartedActivities.Clear ();
			Android.Content.Res.Resources.System.Configuration.Locale = Locale;
		}

		/// <summary>Creates a provider of the app, as the device does at start: its onCreate runs.</summary>
		public static bool CreateProvider (ContentProvider provider) => (bool) Vm.Deref (provider.Handle).Call ("onCreate.()Z");

		/// <summary>Installs a package; launcherActivity null means it has no launcher entry.</summary>
		public static PackageInfo Install (string packageName, string label, long versionCode, Android.Graphics.Bitmap icon,
			ApplicationInfoFlags flags = 0, bool enabled = true, string launcherActivity = null)
		{
			var info = new PackageInfo {
				PackageName = packageName,
				LongVersionCode = versionCode,
				ApplicationInfo = new ApplicationInfo {
					PackageName = packageName, Flags = flags, Enabled = enabled, NonLocalizedLabel = label,
					ClassName = packageName + ".App", Icon = icon, LauncherActivity = launcherActivity,
				},
			};
			Packages.Add (info);
			return info;
		}
	}
}
