// Stand-in for the FFImageLoading package (not served here): the load chain the project calls,
// decoding a base64 image (plain or as a data URI) into an ImageView.
using System;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;
using FFImageLoading.Cache;
using FFImageLoading.Work;

namespace FFImageLoading
{
	public class ImageService
	{
		public static ImageService Instance { get; } = new ImageService ();

		public TaskParameter LoadBase64String (string data) => new TaskParameter (data);
	}

	public static class TaskParameterExtensions
	{
		/// <summary>Tries once, then once more per retry after the delay; the last failure is thrown.</summary>
		public static async Task IntoAsync (this TaskParameter parameters, ImageView imageView)
		{
			for (int attempt = 0; ; attempt++) {
				try {
					var data = parameters.Data;
					var comma = data.StartsWith ("data:", StringComparison.Ordinal) ? data.IndexOf (',') : -1;
					var bytes = Convert.FromBase64String (data.Substring (comma + 1));
					var bitmap = BitmapFactory.DecodeByteArray (bytes, 0, bytes.Length)
						?? throw new FormatException ("Not an image that can be decoded");
					imageView.SetImageBitmap (bitmap);
					return;
				} catch (Exception) when (attempt < parameters.RetryCount) {
					await Task.Delay (parameters.RetryDelay);
				}
			}
		}
	}
}

namespace FFImageLoading.Cache
{
	public enum CacheType { All, Memory, Disk, None }
}

namespace FFImageLoading.Work
{
	public class TaskParameter
	{
		internal TaskParameter (string data) { Data = data; }
		internal string Data { get; }
		internal int RetryCount { get; private set; }
		internal int RetryDelay { get; private set; }
		internal CacheType? CacheType { get; private set; }

		public TaskParameter Retry (int retryCount = 0, int millisecondDelay = 0)
		{
			RetryCount = retryCount;
			RetryDelay = millisecondDelay;
			return this;
		}

		public TaskParameter WithCache (CacheType cacheType)
		{
			CacheType = cacheType;
			return this;
		}
	}
}
