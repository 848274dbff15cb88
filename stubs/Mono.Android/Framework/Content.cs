// Stand-in for android.content, android.content.pm and android.content.res as far as the project
// calls them: plain classes over the stand-in device (Device.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Pipelines;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.Runtime;
using StandIn;
using Uri = Android.Net.Uri;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0 }

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object
	{
		public const string TelephonyService = "phone";

		readonly Configuration configuration;

		public Context () : this (Resources.System.Configuration) { }
		Context (Configuration configuration) { this.configuration = configuration; }

		public virtual string PackageName => Device.PackageName;
		public virtual PackageManager PackageManager { get; } = new PackageManager ();
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();
		public virtual Java.IO.File CacheDir => new Java.IO.File (Device.CacheDir);
		public virtual Resources Resources => configuration == Resources.System.Configuration ? Resources.System : new Resources (configuration);

		/// <summary>
		/// Returns null for every service name but "phone" in this stub, where Android returns a
		/// manager for each system service.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService (string name) => name == TelephonyService ? new Telephony.TelephonyManager () : null;

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			lock (Device.Preferences) {
				if (!Device.Preferences.TryGetValue (name, out var values))
					Device.Preferences [name] = values = new Dictionary<string, object> ();
				// Values live only in memory in Device.Preferences. Android persists shared
				// preferences to a file, so they survive a restart there but not here.
				return new SharedPreferences (values);
			}
		}

		public virtual Context CreateConfigurationContext (Configuration overrideConfiguration) => new Context (overrideConfiguration);

		public virtual void StartActivity (Intent intent)
		{
			if (intent == null)
				throw new Java.Lang.NullPointerException ("Attempt to start a null intent");
			// Only records the intent; no activity is resolved or started, and no
			// ActivityNotFoundException can arise as on Android.
			Device.StartedActivities.Add (intent);
		}
	}

	public interface ISharedPreferences
	{
		int GetInt (string key, int defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutInt (string key, int value);
		void Apply ();
	}

	sealed class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly Dictionary<string, object> values;
		readonly Dictionary<string, object> pending = new Dictionary<string, object> ();
		public SharedPreferences (Dictionary<string, object> values) { this.values = values; }

		public int GetInt (string key, int defValue) { lock (values) return values.TryGetValue (key, out var v) ? (int) v : defValue; }
		public ISharedPreferencesEditor Edit () => new SharedPreferences (values);
		public ISharedPreferencesEditor PutInt (string key, int value) { pending [key] = value; return this; }
		public void Apply () { lock (values) foreach (var p in pending) values [p.Key] = p.Value; }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public Intent (string action) { Action = action; }
		public string Action { get; }
		public ComponentName Component { get; set; }
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	public static class ContentUris
	{
		public static Uri WithAppendedId (Uri contentUri, long id) => Uri.Parse (contentUri.ToString ().TrimEnd ('/') + "/" + id);
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
		/// <summary>The rows the device holds for the URI, filtered by a selection of "column=?"
		/// terms joined by AND; null when no provider answers for the URI.</summary>
		public ICursor Query (Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder)
		{
			List<Dictionary<string, object>> rows;
			lock (Device.Content)
				if (!Device.Content.TryGetValue (uri.ToString (), out rows))
					return null;
			IEnumerable<Dictionary<string, object>> found = rows;
			if (!string.IsNullOrEmpty (selection)) {
				var terms = selection.Split (new [] { " AND ", " and " }, StringSplitOptions.None);
				for (int i = 0; i < terms.Length; i++) {
					var column = terms [i].Split ('=') [0].Trim ();
					var value = selectionArgs [i];
					found = found.Where (r => r.TryGetValue (column, out var v) && Convert.ToString (v) == value);
				}
			}
			var list = found.ToList ();
			var columns = projection ?? list.SelectMany (r => r.Keys).Distinct ().ToArray ();
			var cursor = new MatrixCursor (columns);
			foreach (var row in list)
				cursor.AddRow (columns.Select (c => row.TryGetValue (c, out var v) ? v : null).ToArray ());
			return cursor;
		}

		/// <summary>A Java InputStream as .NET sees it: read only, with no length and no seeking.</summary>
		public Stream OpenInputStream (Uri uri)
		{
			lock (Device.Files)
				if (Device.Files.TryGetValue (uri.ToString (), out var bytes))
					return PipeReader.Create (new MemoryStream (bytes, false)).AsStream ();
			throw new Java.IO.FileNotFoundException ("No content provider: " + uri);
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags { Activities = 1, Services = 4 }

	[Flags]
	public enum ApplicationInfoFlags { System = 1, UpdatedSystemApp = 128 }

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string ClassName { get; set; }
		public bool Enabled { get; set; } = true;
		public ApplicationInfoFlags Flags { get; set; }
		public string NonLocalizedLabel { get; set; }
		internal Graphics.Bitmap Icon { get; set; }
		internal string LauncherActivity { get; set; }

		public string LoadLabel (PackageManager pm) => NonLocalizedLabel ?? PackageName;
		public Graphics.Drawables.Drawable LoadIcon (PackageManager pm) => new Graphics.Drawables.BitmapDrawable (Icon ?? Graphics.Bitmap.CreateBitmap (1, 1, Graphics.Bitmap.Config.Argb8888));
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public long LongVersionCode { get; set; }
		public ApplicationInfo ApplicationInfo { get; set; }
	}

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// The flags are ignored here. Android fills in activities and services only when the flags
		/// ask for them.
		/// </summary>
		public IList<PackageInfo> GetInstalledPackages (PackageInfoFlags flags) => Device.Packages.ToList ();

		public Intent GetLaunchIntentForPackage (string packageName)
		{
			var app = Device.Packages.FirstOrDefault (p => p.PackageName == packageName)?.ApplicationInfo;
			if (app?.LauncherActivity == null)
				return null;
			return new Intent (Intent.ActionMain) { Component = new ComponentName (packageName, app.LauncherActivity) };
		}

		/// <summary>Reads an archive: a zip whose AndroidManifest.xml names the package, its
		/// versionCode and its label. Null when the file is not such an archive.</summary>
		public PackageInfo GetPackageArchiveInfo (string archiveFilePath, PackageInfoFlags flags)
		{
			try {
				using var zip = ZipFile.OpenRead (archiveFilePath);
				using var manifest = zip.GetEntry ("AndroidManifest.xml")?.Open ();
				if (manifest == null)
					return null;
				// Parses the manifest as text XML. A real APK stores AndroidManifest.xml as
				// compiled binary XML, which Android reads but this stub would reject and return
				// null for.
				var root = XDocument.Load (manifest).Root;
				XNamespace android = "http://schemas.android.com/apk/res/android";
				var package = (string) root.Attribute ("package");
				return new PackageInfo {
					PackageName = package,
					LongVersionCode = (long?) root.Attribute (android + "versionCode") ?? 0,
					ApplicationInfo = new ApplicationInfo { PackageName = package, NonLocalizedLabel = (string) root.Element ("application")?.Attribute (android + "label") },
				};
			} catch (Exception e) when (e is IOException || e is InvalidDataException || e is System.Xml.XmlException) {
				return null;
			}
		}
	}
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; }
		public void SetLocale (Java.Util.Locale locale) => Locale = locale;
	}

	/// <summary>The strings of the app's libraries: each library ships Resources/values/strings.xml
	/// as an embedded resource and a Resource class whose String ids name its entries.</summary>
	public class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources (new Configuration ());

		internal Resources (Configuration configuration) { Configuration = configuration; }

		public Configuration Configuration { get; }

		public string GetString (int id)
		{
			// Ignores this object's Configuration and always reads the default strings.xml.
			// Android picks the localized value for the configuration's locale.
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic)) {
				var ids = asm.GetTypes ().FirstOrDefault (t => t.FullName.EndsWith (".Resource+String", StringComparison.Ordinal));
				var field = ids?.GetFields (BindingFlags.Public | BindingFlags.Static).FirstOrDefault (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == id);
				var xml = asm.GetManifestResourceNames ().FirstOrDefault (n => n.EndsWith ("strings.xml", StringComparison.Ordinal));
				if (field == null || xml == null)
					continue;
				using var stream = asm.GetManifestResourceStream (xml);
				var value = XDocument.Load (stream).Root.Elements ("string").FirstOrDefault (e => (string) e.Attribute ("name") == field.Name);
				if (value != null)
					return value.Value;
			}
			throw new NotFoundException ($"String resource ID #0x{id:x}");
		}

		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		public string Imei => Device.Imei;
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public Locale (string language, string country = "") { Language = language; Country = country; }
		public string Language { get; }
		public string Country { get; }
		public static Locale Default => Device.Locale;
		public static Locale Chinese { get; } = new Locale ("zh");
		public override string ToString () => Country.Length == 0 ? Language : Language + "_" + Country;
	}
}
