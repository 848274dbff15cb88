// Stand-in for android.app, android.net, android.os (Build, Environment, Looper),
// android.provider, android.database, android.widget, android.view and java.io as far as the
// project calls them: plain classes over the stand-in device (Device.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;
using StandIn;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Content.Context
	{
		/// <summary>
		/// Settable here, and a fresh Application until something sets it. In Mono.Android the
		/// property is read-only and gives the running app's context.
		/// </summary>
		public static Content.Context Context { get; set; } = new Application ();
	}
}

namespace Android.Net
{
	/// <summary>scheme:[//authority]path[?query][#fragment]; Path and PathSegments are decoded.</summary>
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri (string text) { this.text = text; }

		public static Uri Parse (string uriString) => new Uri (uriString);

		public string Scheme => text.IndexOf (':') is int i && i > 0 ? text.Substring (0, i) : null;

		string Rest => Scheme == null ? text : text.Substring (Scheme.Length + 1);

		string Hierarchy => Rest.Split ('#') [0].Split ('?') [0];

		public string Authority {
			get {
				if (!Hierarchy.StartsWith ("//", StringComparison.Ordinal))
					return null;
				var end = Hierarchy.IndexOf ('/', 2);
				return System.Uri.UnescapeDataString (end < 0 ? Hierarchy.Substring (2) : Hierarchy.Substring (2, end - 2));
			}
		}

		string EncodedPath {
			get {
				if (!Hierarchy.StartsWith ("//", StringComparison.Ordinal))
					return Hierarchy;
				var end = Hierarchy.IndexOf ('/', 2);
				return end < 0 ? "" : Hierarchy.Substring (end);
			}
		}

		public string Path => System.Uri.UnescapeDataString (EncodedPath);

		public IList<string> PathSegments => EncodedPath.Split (new [] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select (System.Uri.UnescapeDataString).ToList ();

		public override string ToString () => text;
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes { Kitkat = 19, Tiramisu = 33 }

	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => Device.SdkInt;
		}
	}

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (Device.ExternalStorage);
	}

	/// <summary>One looper per thread, made by Prepare.</summary>
	public sealed class Looper
	{
		[ThreadStatic] static Looper current;
		Looper () { }

		/// <summary>
		/// Null on every thread, the first one included, until Prepare runs there. On Android the
		/// main thread already has a looper.
		/// </summary>
		public static Looper MyLooper () => current;

		public static void Prepare ()
		{
			if (current != null)
				throw new Java.Lang.RuntimeException ("Only one Looper may be created per thread");
			current = new Looper ();
		}
	}
}

namespace Android.Provider
{
	using Uri = Android.Net.Uri;

	public static class DocumentsContract
	{
		/// <summary>A content URI of the form document/ID or tree/ID/document/ID.</summary>
		public static bool IsDocumentUri (Content.Context context, Uri uri)
		{
			// The context is unused and the authority is not checked. Android also requires the
			// authority to belong to an installed documents provider.
			if (uri == null || uri.Scheme != "content")
				return false;
			var s = uri.PathSegments;
			return (s.Count == 2 && s [0] == "document") || (s.Count == 4 && s [0] == "tree" && s [2] == "document");
		}

		public static string GetDocumentId (Uri documentUri)
		{
			var s = documentUri.PathSegments;
			if (s.Count >= 2 && s [0] == "document")
				return s [1];
			if (s.Count >= 4 && s [0] == "tree" && s [2] == "document")
				return s [3];
			throw new Java.Lang.IllegalArgumentException ("Invalid URI: " + documentUri);
		}
	}

	public static class MediaStore
	{
		public static class Images { public static class Media { public static Uri ExternalContentUri => Uri.Parse ("content://media/external/images/media"); } }
		public static class Video { public static class Media { public static Uri ExternalContentUri => Uri.Parse ("content://media/external/video/media"); } }
		public static class Audio { public static class Media { public static Uri ExternalContentUri => Uri.Parse ("content://media/external/audio/media"); } }
		public static class Files { public static Uri GetContentUri (string volumeName) => Uri.Parse ($"content://media/{volumeName}/file"); }
	}
}

namespace Android.Database
{
	[Register ("android/database/Cursor", "", "")]
	public interface ICursor : IJavaObject
	{
		bool MoveToFirst ();
		int GetColumnIndexOrThrow (string columnName);
		string GetString (int columnIndex);
		void Close ();
	}

	public class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string [] columns;
		readonly List<object []> rows = new List<object []> ();
		int position = -1;
		bool closed;

		public MatrixCursor (string [] columnNames) { columns = columnNames; }

		/// <summary>
		/// No length check here. Android's MatrixCursor throws IllegalArgumentException when the
		/// row's value count differs from the column count.
		/// </summary>
		public void AddRow (object [] columnValues) => rows.Add (columnValues);

		public bool MoveToFirst () { Check (); position = 0; return rows.Count > 0; }

		public int GetColumnIndexOrThrow (string columnName)
		{
			var i = Array.IndexOf (columns, columnName);
			return i >= 0 ? i : throw new Java.Lang.IllegalArgumentException ($"column '{columnName}' does not exist");
		}

		public string GetString (int columnIndex)
		{
			Check ();
			// Android throws CursorIndexOutOfBoundsException here instead of
			// IllegalStateException.
			if (position < 0 || position >= rows.Count)
				throw new Java.Lang.IllegalStateException ($"Index {position} requested, with a size of {rows.Count}");
			return rows [position] [columnIndex]?.ToString ();
		}

		public void Close () => closed = true;

		void Check ()
		{
			if (closed)
				throw new Java.Lang.IllegalStateException ("cursor is closed");
		}
	}
}

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View (Content.Context context) { }
	}
}

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		readonly string text;
		readonly ToastLength duration;
		Toast (string text, ToastLength duration) { this.text = text; this.duration = duration; }

		public static Toast MakeText (Content.Context context, string text, ToastLength duration)
		{
			if (OS.Looper.MyLooper () == null)
				throw new Java.Lang.RuntimeException ("Can't toast on a thread that has not called Looper.prepare()");
			return new Toast (text, duration);
		}

		/// <summary>
		/// Nothing is displayed. The text and length are only added to Device.Toasts.
		/// </summary>
		public void Show () { lock (Device.Toasts) Device.Toasts.Add ((text, duration)); }
	}

	public class ImageView : Views.View
	{
		public ImageView (Content.Context context) : base (context) { }
		public Graphics.Drawables.Drawable Drawable { get; private set; }
		public void SetImageBitmap (Graphics.Bitmap bm) => Drawable = new Graphics.Drawables.BitmapDrawable (bm);
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public static readonly string Separator = "/";

		public File (string pathname) { Path = pathname ?? throw new Java.Lang.NullPointerException ("pathname"); }
		public File (File parent, string child) : this (parent.Path.TrimEnd ('/') + "/" + child) { }

		public string Path { get; }
		public string Name => Path.Substring (Path.LastIndexOf ('/') + 1);
		public string AbsolutePath => System.IO.Path.IsPathRooted (Path) ? Path : System.IO.Path.Combine (Directory.GetCurrentDirectory (), Path);
		/// <summary>
		/// GetFullPath folds . and .. but does not follow symbolic links, which Java's
		/// getCanonicalPath resolves.
		/// </summary>
		public string CanonicalPath => System.IO.Path.GetFullPath (AbsolutePath).TrimEnd ('/') is var p && p.Length > 0 ? p : "/";

		public long Length () => System.IO.File.Exists (Path) ? new FileInfo (Path).Length : 0L;

		public bool Delete ()
		{
			if (!System.IO.File.Exists (Path))
				return false;
			System.IO.File.Delete (Path);
			return true;
		}

		public override string ToString () => Path;
	}

	/// <summary>Unbuffered, as Java's: each Write reaches the file.</summary>
	public class FileOutputStream : Java.Lang.Object
	{
		readonly FileStream stream;

		public FileOutputStream (File file)
		{
			try {
				stream = new FileStream (file.Path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite, 1);
			} catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) {
				throw new FileNotFoundException ($"{file.Path}: {e.Message}");
			}
		}

		public void Write (byte [] b, int off, int len) => stream.Write (b, off, len);

		protected override void Dispose (bool disposing)
		{
			stream.Dispose ();
			base.Dispose (disposing);
		}
	}
}
