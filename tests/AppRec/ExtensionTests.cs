/*
 * Exercises the AppRec extension methods on Context, Uri, strings, drawables and ImageView, and
 * the ListArray container, against a simulated device. The device's content rows, files, toasts
 * and started activities live in Device collections, which the constructor empties so each test
 * sees only what it adds. Content rows are keyed by URI string and built with Row. Apk builds a
 * minimal archive for the package-parsing tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AppRec.Libs;
using AppRec.Libs.Extensions;
using AppRec.Libs.Models;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using StandIn;
using Xunit;
using Uri = Android.Net.Uri;

namespace Tests.AppRec
{
	public class ExtensionTests
	{
		readonly Android.Content.Context context = Android.App.Application.Context;

		public ExtensionTests ()
		{
			Device.Content.Clear ();
			Device.Files.Clear ();
			Device.Toasts.Clear ();
			Device.StartedActivities.Clear ();
		}

		/// <summary>
		/// Builds one content row from (column, value) pairs. A repeated column name would make
		/// ToDictionary throw.
		/// </summary>
		static Dictionary<string, object> Row (params (string, object) [] cells) => cells.ToDictionary (c => c.Item1, c => c.Item2);

		[Fact]
		public void FastDoubleClickIsASecondClickWithin500ms ()
		{
			// The first sleep ages any earlier click (from another test) past the 500 ms window.
			// The immediate second call falls inside it, and the final sleep lets it expire again.
			Thread.Sleep (510);
			Assert.False (context.IsFastDoubleClick ());
			Assert.True (context.IsFastDoubleClick ());
			Thread.Sleep (510);
			Assert.False (context.IsFastDoubleClick ());
		}

		[Fact]
		public void StringHelpers ()
		{
			Assert.True ("Com.A".EqualsIgnoreCase ("cOM.a"));
			Assert.False ("a".EqualsIgnoreCase (null));
			// UTF-8 encoding: 中 takes three bytes e4 b8 ad, and 'A' is 0x41.
			Assert.Equal (new byte [] { 0xe4, 0xb8, 0xad, 0x41 }, "中A".GetBytes ());
			// GetPinyin returns the first letter of the reading, e.g. 中 → "zhong1" → "z".
			Assert.Equal ("z", '中'.GetPinyin ());
			Assert.Equal ("w", '文'.GetPinyin ());
			// The converter's constructor throws NotSupportedException for '€', and GetPinyin lets
			// it through.
			Assert.Throws<NotSupportedException> (() => '€'.GetPinyin ());
		}

		[Fact]
		public void DocumentKindsFollowTheAuthority ()
		{
			Assert.True (Uri.Parse ("content://com.android.providers.media.documents/document/image%3A1").IsMediaDocument ());
			Assert.True (Uri.Parse ("content://com.android.providers.downloads.documents/document/1").IsDownloadsDocument ());
			Assert.True (Uri.Parse ("content://com.android.externalstorage.documents/document/primary%3Aa").IsExternalStorageDocument ());
			// Only the document authority counts, so a plain media URI is not a media document.
			Assert.False (Uri.Parse ("content://media/external/images/media/1").IsMediaDocument ());
		}

		[Fact]
		public void FilePathOfDocumentContentAndFileUris ()
		{
			Device.Content ["content://downloads/public_downloads/42"] = new List<Dictionary<string, object>> { Row (("_data", "/sdcard/Download/d.apk")) };
			Device.Content ["content://media/external/images/media"] = new List<Dictionary<string, object>> {
				Row (("_id", 6), ("_data", "/sdcard/DCIM/6.png")), Row (("_id", 7), ("_data", "/sdcard/DCIM/7.png")) };
			Device.Content ["content://media/external/file"] = new List<Dictionary<string, object>> { Row (("_id", 9), ("_data", "/sdcard/9.txt")) };
			Device.Content ["content://com.example.files/a.apk"] = new List<Dictionary<string, object>> { Row (("_data", "/data/a.apk")) };

			// The document id "primary:Download/a.apk" splits at the colon. "primary" maps to
			// external storage, while any other volume id, such as 1A2B-3C4D, yields "".
			Assert.Equal (Device.ExternalStorage + "/Download/a.apk", context.GetFilePath (Uri.Parse ("content://com.android.externalstorage.documents/document/primary%3ADownload%2Fa.apk")));
			Assert.Equal ("", context.GetFilePath (Uri.Parse ("content://com.android.externalstorage.documents/document/1A2B-3C4D%3Aa.apk")));
			// A numeric downloads id is looked up under public_downloads. "msf:42" is not numeric
			// and yields "".
			Assert.Equal ("/sdcard/Download/d.apk", context.GetFilePath (Uri.Parse ("content://com.android.providers.downloads.documents/document/42")));
			Assert.Equal ("", context.GetFilePath (Uri.Parse ("content://com.android.providers.downloads.documents/document/msf%3A42")));
			// "image:7" queries the images table by _id, so row 7 is chosen over row 6. "other:9"
			// falls back to the files table.
			Assert.Equal ("/sdcard/DCIM/7.png", context.GetFilePath (Uri.Parse ("content://com.android.providers.media.documents/document/image%3A7")));
			Assert.Equal ("/sdcard/9.txt", context.GetFilePath (Uri.Parse ("content://com.android.providers.media.documents/document/other%3A9")));
			Assert.Equal ("/data/a.apk", context.GetFilePath (Uri.Parse ("content://com.example.files/a.apk")));
			// A file URI returns its path unchanged. Any other scheme yields "".
			Assert.Equal ("/storage/x.apk", context.GetFilePath (Uri.Parse ("file:///storage/x.apk")));
			Assert.Equal ("", context.GetFilePath (Uri.Parse ("http://example/x.apk")));
		}

		[Fact]
		public void DataColumnIsEmptyWithoutARowOrProvider ()
		{
			Device.Content ["content://media/external/images/media"] = new List<Dictionary<string, object>> { Row (("_id", 6), ("_data", "/x")) };
			var media = Uri.Parse ("content://media/external/images/media");

			// A missing row or an unknown provider gives "" rather than null.
			Assert.Equal ("/x", Extension.GetDataColumn (context, media, "_id=?", new [] { "6" }));
			Assert.Equal ("", Extension.GetDataColumn (context, media, "_id=?", new [] { "5" }));
			Assert.Equal ("", Extension.GetDataColumn (context, Uri.Parse ("content://nobody/1"), null, null));
		}

		/// <summary>
		/// A zip holding only a plain-text AndroidManifest.xml. The archive is disposed before
		/// ToArray so its central directory is written. leaveOpen keeps the MemoryStream usable.
		/// </summary>
		static byte [] Apk (string package, int versionCode)
		{
			var bytes = new MemoryStream ();
			using (var zip = new ZipArchive (bytes, ZipArchiveMode.Create, true))
			using (var writer = new StreamWriter (zip.CreateEntry ("AndroidManifest.xml").Open ()))
				writer.Write ($"<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"{package}\" android:versionCode=\"{versionCode}\"><application android:label=\"L\"/></manifest>");
			return bytes.ToArray ();
		}

		[Fact]
		public void PackageInfoOfAPickedArchiveIsParsedFromACopyThatIsDeleted ()
		{
			var uri = "content://com.android.providers.downloads.documents/document/7";
			var apk = Apk ("com.picked", 9);
			Device.Files [uri] = apk;
			// The display name contains parent-directory parts. The size is taken from _size.
			Device.Content [uri] = new List<Dictionary<string, object>> { Row (("_id", 7), ("_display_name", "../../picked.apk"), ("_size", apk.Length)) };
			long size = 0;

			var info = context.GetPackageInfo (Uri.Parse (uri), ref size);

			Assert.Equal (("com.picked", 9L), (info.PackageName, info.LongVersionCode));
			Assert.Equal (apk.Length, size);
			// The temporary copy must be gone from the cache directory after parsing.
			Assert.Empty (Directory.GetFiles (Device.CacheDir));
		}

		[Fact]
		public void PackageInfoIsNullWhenThePickIsNotAnArchiveOrCannotBeRead ()
		{
			var uri = "content://picked/1";
			// A name without the archive extension gives null. Size is still set to 10, the byte
			// length of "plain text".
			Device.Content [uri] = new List<Dictionary<string, object>> { Row (("_display_name", "notes.txt")) };
			Device.Files [uri] = Encoding.UTF8.GetBytes ("plain text");
			long size = -1;

			Assert.Null (context.GetPackageInfo (Uri.Parse (uri), ref size));
			Assert.Equal (10, size);
			Device.Files.Remove (uri);
			// With the file removed, reading fails. The result is null and nothing is left in the
			// cache.
			Assert.Null (context.GetPackageInfo (Uri.Parse (uri), ref size));
			Assert.Empty (Directory.GetFiles (Device.CacheDir));
		}

		[Fact]
		public void ImeiComesFromTheTelephonyService ()
		{
			Device.Imei = "356938035643809";
			Assert.Equal ("356938035643809", context.GetIMEI ());
		}

		[Fact]
		public void LanguageChoiceIsStoredThenApplied ()
		{
			// SetLanguage(int) stores the choice. SetLanguage() returns a context using the stored
			// locale: 1 gives "zh", 0 gives "en_US".
			context.SetLanguage (1);
			Assert.Equal ("zh", context.SetLanguage ().Resources.Configuration.Locale.ToString ());

			context.SetLanguage (0);
			Assert.Equal ("en_US", context.SetLanguage ().Resources.Configuration.Locale.ToString ());
		}

		[Fact]
		public void OpenAppStartsTheLauncherIntentOnly ()
		{
			Device.Install ("com.open.me", "Open", 1, AppManagerTests.Icon (0), launcherActivity: "com.open.me.Main");
			Device.Install ("com.no.launcher", "None", 1, AppManagerTests.Icon (0));

			// OpenApp succeeds only for a package with a launcher activity. Exactly one activity
			// starts, the launcher's own.
			Assert.True (context.OpenApp (new AppItem { PackageName = "com.open.me" }));
			Assert.False (context.OpenApp (new AppItem { PackageName = "com.no.launcher" }));
			var started = Assert.Single (Device.StartedActivities);
			Assert.Equal ("com.open.me.Main", started.Component.ClassName);
		}

		[Fact]
		public async Task LoadImagePutsTheBase64ImageIntoTheView ()
		{
			var view = new ImageView (context);
			var code = new BitmapDrawable (AppManagerTests.Icon (0xff00ff)).ToBas64Code ();

			// LoadImage decodes in the background, so the test polls up to 100 × 20 ms = 2 s for
			// the drawable.
			view.LoadImage (code);
			for (int i = 0; i < 100 && view.Drawable == null; i++)
				await Task.Delay (20);

			var shown = Assert.IsType<BitmapDrawable> (view.Drawable);
			Assert.Equal (unchecked ((int) 0xffff00ff), shown.Bitmap.GetPixel (0, 0));
		}

		[Fact]
		public async Task ToastsShowTextResourceOrErrorHeaderAndMessage ()
		{
			context.ShowToast ("hello", ToastLength.Short);
			context.ShowToast (Resource.String.error_header, ToastLength.Long);
			// The exception overload is called from a pool thread and must still record its toast.
			await Task.Run (() => context.ShowToast (new InvalidOperationException ("boom"), ToastLength.Short));
			// An unknown resource id is expected to add no toast.
			context.ShowToast (0x7f7f7f7f, ToastLength.Short);

			// The error_header resource reads "Error: ". The exception toast appends its message
			// to it.
			Assert.Equal (new [] { ("hello", ToastLength.Short), ("Error: ", ToastLength.Long), ("Error: boom", ToastLength.Short) }, Device.Toasts);
		}

		[Fact]
		public void SystemMeansPreinstalledOrAnUpdatedPreinstall ()
		{
			// Either the System or the UpdatedSystemApp flag counts as system. No flags means not
			// system.
			Assert.True (new ApplicationInfo { Flags = ApplicationInfoFlags.System }.IsSystem ());
			Assert.True (new ApplicationInfo { Flags = ApplicationInfoFlags.UpdatedSystemApp }.IsSystem ());
			Assert.False (new ApplicationInfo ().IsSystem ());
		}

		/// <summary>
		/// A drawable with no bitmap and, by Drawable's default, no intrinsic size. ToBas64Code
		/// returns "" for it.
		/// </summary>
		sealed class NoSize : Drawable
		{
			public override int Opacity => -1;
			public override void Draw (Canvas canvas) { }
		}

		[Fact]
		public void Base64CodeIsAPngDataUriOfTheDrawable ()
		{
			var icon = Bitmap.CreateBitmap (3, 2, Bitmap.Config.Argb8888);
			// A half-transparent pixel checks that alpha survives the PNG round trip.
			icon.SetPixel (2, 1, 0x7f00ff00);
			var code = new BitmapDrawable (icon).ToBas64Code ();

			Assert.StartsWith ("data:image/png;base64,", code);
			// 22 is the length of "data:image/png;base64,".
			var png = Convert.FromBase64String (code.Substring (22));
			var back = BitmapFactory.DecodeByteArray (png, 0, png.Length);
			Assert.Equal ((3, 2, 0x7f00ff00), (back.Width, back.Height, back.GetPixel (2, 1)));
			Assert.Equal ("", new NoSize ().ToBas64Code ());
		}
	}

	/// <summary>
	/// ListArray stores four-part entries in insertion order, keyed by Item1. UpdateData replaces
	/// Item4 of the matching entry and ignores unknown keys. First returns null once the list is
	/// empty.
	/// </summary>
	public class ListArrayTests
	{
		[Fact]
		public void EntriesKeepTheirOrderAndUpdatesKeepThePosition ()
		{
			var list = new ListArray<string, int, string, string> ();
			list.Add ("a", 1, "A", "x");
			list.Add ("b", 2, "B", "y");
			list.Add ("c", 3, "C", "z");

			list.UpdateData ("b", "new");
			list.UpdateData ("missing", "ignored");

			var seen = new List<string> ();
			foreach (var t in list)
				seen.Add (t.Item1 + t.Item4);
			Assert.Equal (new [] { "ax", "bnew", "cz" }, seen);
			Assert.Equal ("a", list.First ().Item1);
			Assert.Equal ("c", list.First (t => t.Item2 > 2).Item1);
			list.Clear ();
			Assert.Null (list.First ());
		}

		[Fact]
		public void DisposeReleasesFragmentValuesAndKeepsTheEntries ()
		{
			// Dispose releases Fragment values, so their Handle becomes zero, but the entries
			// themselves stay in the list.
			var list = new ListArray<string, AndroidX.Fragment.App.Fragment, string, int> ();
			var fragment = new AndroidX.Fragment.App.Fragment ();
			list.Add ("f", fragment, "F", 0);
			Assert.NotEqual (IntPtr.Zero, fragment.Handle);

			list.Dispose ();

			Assert.Equal (IntPtr.Zero, fragment.Handle);
			Assert.Same (fragment, list.First ().Item2);
		}
	}
}
