/*
 * Extension helpers for Android code: click throttling, case-insensitive string compare,
 * content-URI resolution, APK inspection, language choice, toasts and icon conversion. GetFilePath
 * maps document, content and file URIs to file-system paths, using GetDataColumn to read the _data
 * column of a provider row. GetPackageInfo copies a content URI into the cache folder, reads its
 * package info and deletes the copy. Language is stored with SetLanguage(int) and applied with
 * SetLanguage(), and icons go through ToBas64Code to a data-URI string. Most errors are logged
 * through LogManager and turned into null, empty or false results.
 */
using System;
using System.IO;
using System.Text;
using Serilog;
using SQLite;
using FFImageLoading;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Widget;
using Android.App;
using Android.Database;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Views;
using AppRec.Libs.Web;
using Microsoft.International.Converters.PinYinConverter;
using PCLUntils.Objects;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Android.Telephony;
using Android.Content.Res;
using Java.Util;
using Newtonsoft.Json;
using AppRec.Libs.DB;
using AppRec.Libs.Models;
using File = Java.IO.File;
using Uri = Android.Net.Uri;
using System.Linq;

namespace AppRec.Libs.Extensions
{
    public static class Extension
    {
        /// <summary>
        /// Time of the last accepted click, shared by every context in the process.
        /// </summary>
        static long ClickTime { get; set; }
		public static bool IsFastDoubleClick(this Context a)
        {
            long currentTime = Java.Lang.JavaSystem.CurrentTimeMillis();
            var time = currentTime - ClickTime;
            // Only a click more than 500 ms after the last accepted one resets the clock. Example:
            // with a click accepted at 0, calls at 300 and 450 are both fast (true), and a call at
            // 600 is accepted and becomes the new start.
            if (time > 500L)
            {
                ClickTime = currentTime;               
            }

            return time <= 500L;
        }

        public static bool EqualsIgnoreCase(this string a, string b)
        {
            // Two nulls compare equal, and one null against a string compares unequal.
            return String.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsMediaDocument(this Uri uri)
        {
            // Each provider check compares only the URI authority.
            return "com.android.providers.media.documents".Equals(uri.Authority);
        }

        public static bool IsDownloadsDocument(this Uri uri)
        {
            return "com.android.providers.downloads.documents".Equals(uri.Authority);
        }

        public static bool IsExternalStorageDocument(this Uri uri)
        {
            return "com.android.externalstorage.documents".Equals(uri.Authority);
        }

        public static string GetIMEI(this Context context)
        {
            var imei = (context.GetSystemService(Context.TelephonyService) as TelephonyManager).Imei;
            return imei;
        }

        public static string GetPinyin(this char c)
        {
            var chineseChar = new ChineseChar(c);
            // Takes the first listed reading of the character and returns only its first letter.
            var py = chineseChar.Pinyins[0];

            return py.FirstOrDefault().ToString();
        }

        public static PackageInfo GetPackageInfo(this Context context, Uri contentUri, ref long size)
        {
            var filepath = string.Empty;
            ICursor cursor = null;
            try
            {
                // Asks the provider for the display name so the copy can be named after the
                // original file.
                var projection = new string[] { "_id", "title", "_size", "date_added", "_display_name" };
                cursor = context.ContentResolver.Query(contentUri, projection, null, null, null);
                if (cursor != null)
                {
                    cursor.MoveToFirst();

                    var index = cursor.GetColumnIndexOrThrow("_display_name");
                    // Only the last path part of the display name is kept. A name like ".." still
                    // resolves outside the cache folder and is rejected by the check below.
                    var file = new File(context.CacheDir, new File(cursor.GetString(index)).Name);
                    if (!file.CanonicalPath.StartsWith(context.CacheDir.CanonicalPath + File.Separator, StringComparison.Ordinal))
                        throw new Java.IO.IOException("Invalid file name");

                    filepath = file.AbsolutePath;
                    using (var input = context.ContentResolver.OpenInputStream(contentUri))
                    {
                        using (var output = new Java.IO.FileOutputStream(file))
                        {
                            int rid = 0;

                            // A 1 MiB buffer: a content input stream reports no length.
                            var buffer = new byte[1024 * 1024];
                            while ((rid = input.Read(buffer)) > 0) output.Write(buffer, 0, rid);

                            // Returning here still runs the finally block, so the archive is
                            // parsed before the copy is deleted.
                            return context.PackageManager.GetPackageArchiveInfo(filepath, PackageInfoFlags.Activities | PackageInfoFlags.Services);
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                LogManager.Instance.LogError("GetPackageInfo", exc);
            }
            finally
            {
                cursor?.Close();
                // filepath is set before the copy starts, so a copy that fails midway is deleted
                // too. When no copy was started, filepath is empty and the length and delete calls
                // act on that empty path; any error there is ignored.
                try
                {
                    File file = new Java.IO.File(filepath);
                    // size receives the length of the copied file, which is the number of bytes
                    // copied.
                    size = file.Length();

                    file.Delete();
                }
                catch { }
            }
            return null;
        }

        public static string GetFilePath(this Context context, Uri uri)
        {
            // A document URI that matches none of the three providers, or one on a non-primary
            // storage volume, skips the content and file branches and ends with an empty string.
            if ((Int32)Build.VERSION.SdkInt >= (int)BuildVersionCodes.Kitkat && DocumentsContract.IsDocumentUri(context, uri))
            {
                // ExternalStorageProvider
                if (uri.IsExternalStorageDocument())
                {
                    var array = DocumentsContract.GetDocumentId(uri).Split(":");
                    var type = array[0];
                    if ("primary".EqualsIgnoreCase(type))
                    {
                        // Example: the id "primary:Download/a.apk" gives the primary external
                        // storage folder followed by /Download/a.apk.
                        return string.Format("{0}/{1}", Android.OS.Environment.ExternalStorageDirectory, array[1]);
                    }
                }
                // DownloadsProvider
                else if (uri.IsDownloadsDocument())
                {
                    // Only numeric ids name a public download row; others (e.g. "msf:12") return an
                    // empty string.
                    var id = DocumentsContract.GetDocumentId(uri);
                    if (!long.TryParse(id, out var rowId))
                        return string.Empty;
                    var contentUri = ContentUris.WithAppendedId(
                             Uri.Parse("content://downloads/public_downloads"),
                            rowId);
                    return GetDataColumn(context, contentUri, null, null);
                }
                // MediaProvider
                else if (uri.IsMediaDocument())
                {
                    var docId = DocumentsContract.GetDocumentId(uri);
                    var split = docId.Split(":");
                    // Media ids look like "image:42": the type picks the collection and 42 becomes
                    // the _id to look up. Unknown types search the generic external files
                    // collection.
                    var type = split[0];

                    Uri contentUri = null;
                    if ("image".Equals(type))
                    {
                        contentUri = MediaStore.Images.Media.ExternalContentUri;
                    }
                    else if ("video".Equals(type))
                    {
                        contentUri = MediaStore.Video.Media.ExternalContentUri;
                    }
                    else if ("audio".Equals(type))
                    {
                        contentUri = MediaStore.Audio.Media.ExternalContentUri;
                    }
                    else
                    {
                        contentUri = MediaStore.Files.GetContentUri("external");
                    }

                    var selection = "_id=?";
                    var selectionArgs = new String[] { split[1] };

                    return GetDataColumn(context, contentUri, selection, selectionArgs);
                }
            }
            else if ("content".EqualsIgnoreCase(uri.Scheme))
            {
                return GetDataColumn(context, uri, null, null);
            }
            // File
            else if ("file".EqualsIgnoreCase(uri.Scheme))
            {
                return uri.Path;
            }

            return string.Empty;
        }

        public static string GetDataColumn(Context context, Uri uri, string selection, string[] selectionArgs)
        {
            ICursor cursor = null;
            var column = "_data";
            var projection = new string[] { column };

            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
                // Only the first row is read. A null cursor, no rows or any query error gives an
                // empty string, and the cursor is closed either way.
                if (cursor != null && cursor.MoveToFirst())
                {
                    int index = cursor.GetColumnIndexOrThrow(column);
                    return cursor.GetString(index);
                }
            }
            catch { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }

            return string.Empty;
        }

        public static void SetLanguage(this Context context, int value)
        {
            try
            {
                var editor = context.GetSharedPreferences("language", FileCreationMode.Private).Edit();
                editor.PutInt("language", value);
                // Apply saves in the background, so a read right after sees the new value in
                // memory while the disk write finishes later.
                editor.Apply();
            }
            catch (Exception exc)
            {
                LogManager.Instance.LogError("SetLanguage", exc);
            }
        }

        /// <summary>
        /// Returns a context whose resources use the stored language choice; an activity attaches
        /// it as its base context.
        /// </summary>
        public static Context SetLanguage(this Context context)
        {
            // A missing preference reads as 0, the device default.
            var value = context.GetSharedPreferences("language", FileCreationMode.Private).GetInt("language", 0);
            Configuration configuration = context.Resources.Configuration;

            // 0 follows the device default and 1 forces Chinese. Any other stored number leaves
            // the configuration locale as it is.
            switch (value)
            {
                case 0:
                    configuration.SetLocale(Locale.Default);
                    break;
                case 1:
                    configuration.SetLocale(Locale.Chinese);
                    break;
            }

            return context.CreateConfigurationContext(configuration);
        }

        public static bool OpenApp(this Context context, AppItem appItem)
        {
            try
            {
                var className = appItem.ClassName;
                var packageName = appItem.PackageName;

                // Only the package name is used. GetLaunchIntentForPackage returns null for a
                // package with no launchable activity, and any failure to start is logged and
                // gives false.
                var intent = context.PackageManager.GetLaunchIntentForPackage(packageName);
                context.StartActivity(intent);

                return true;
            }
            catch (Exception exc)
            {
                LogManager.Instance.LogError("OpenApp", exc);
            }

            return false;
        }

        public static byte[] GetBytes(this string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// Being async void, this cannot be awaited or observed by callers, so failures are caught
        /// and logged here. The load is retried twice, a second apart, and bypasses the cache.
        /// </summary>
        public static async void LoadImage(this ImageView imageView, string base64Code)
        {
            try
            {
                await ImageService.Instance
                      .LoadBase64String(base64Code)
                      .Retry(2, 1000)
                      .WithCache(CacheType.None)
                      .IntoAsync(imageView);
            }
            catch (Exception exc)
            {
                LogManager.Instance.LogError("LoadImage", exc);
            }
        }

		public static void ShowToast(this Context context, Exception exc, ToastLength toastLength)
        {
			// The message is the localized error header followed by the exception text.
			var message = context.Resources.GetString(Resource.String.error_header) + exc.Message;
			ShowToast(context, message, toastLength);
        }

		public static void ShowToast(this Context context, int rid, ToastLength toastLength)
        {
			try
			{
				var message = context.Resources.GetString(rid);
				ShowToast(context, message, toastLength);
			}
			catch (Exception exc)
			{
				LogManager.Instance.LogError("ShowToast", exc);
			}
        }

		public static void ShowToast(this Context context, string message, ToastLength toastLength)
        {
			try
			{
                // A thread without a looper gets one prepared, since Toast needs a looper on the
                // calling thread.
                if (Looper.MyLooper() == null)
                    Looper.Prepare();

                Toast.MakeText(context, message, toastLength).Show();
			}
			catch (Exception exc)
			{
				LogManager.Instance.LogError("ShowToast", exc);
			}
        }

		public static bool IsSystem(this ApplicationInfo applicationInfo)
		{
			try
			{
				// Both flags count: apps in the system image and system apps that were later
				// updated.
				var trustedSystemApp = (applicationInfo.Flags & ApplicationInfoFlags.System) != 0;
                var updatedSystemApp = (applicationInfo.Flags & ApplicationInfoFlags.UpdatedSystemApp) != 0;

                return trustedSystemApp || updatedSystemApp;
			}
			catch
			{ }

            return false;
		}

        public static string ToBas64Code(this Drawable drawable)
        {
            string base64Code = string.Empty;

            try
            {
                // Opacity -1 means opaque, so an opaque drawable gets RGB565 and any other gets
                // ARGB8888 to keep alpha. A drawable with no intrinsic size reports -1, bitmap
                // creation throws, and the result is an empty string.
                Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, drawable.Opacity != -1 ? Bitmap.Config.Argb8888 : Bitmap.Config.Rgb565);
                Canvas canvas = new Canvas(bitmap);
                drawable.SetBounds(0, 0, drawable.IntrinsicWidth, drawable.IntrinsicHeight);
                drawable.Draw(canvas);

                using (var stream = new MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);

                    // The result carries a data-URI PNG header before the Base64 text.
                    base64Code = "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
                }
            }
            catch (Exception exc)
            {
                LogManager.Instance.LogError("ToBas64Code", exc);
            }

            return base64Code;
        }
	}
}
