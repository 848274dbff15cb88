// Stand-in for android.graphics as far as the project calls it: a plain software renderer.
// Bitmaps hold 32-bit ARGB pixels, drawables draw into a canvas, and Compress(Png) writes a real
// PNG of the pixels; BitmapFactory reads such PNGs back.
using System;
using System.IO;
using System.IO.Compression;

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object
	{
		readonly int [] pixels;

		Bitmap (int width, int height, Config config)
		{
			Width = width;
			Height = height;
			GetConfig = config;
			pixels = new int [width * height];
		}

		public int Width { get; }
		public int Height { get; }
		public Config GetConfig { get; }

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new Java.Lang.IllegalArgumentException ("width and height must be > 0");
			return new Bitmap (width, height, config);
		}

		/// <summary>
		/// Has no bounds check. An x past the width reads the next row, and coordinates outside the
		/// array throw IndexOutOfRangeException, where Android throws IllegalArgumentException.
		/// </summary>
		public int GetPixel (int x, int y) => pixels [y * Width + x];

		/// <summary>RGB_565 keeps no alpha and 5, 6 and 5 bits of the colour.</summary>
		public void SetPixel (int x, int y, int color)
		{
			if (GetConfig == Config.Rgb565) {
				int r = (color >> 16) & 0xf8, g = (color >> 8) & 0xfc, b = color & 0xf8;
				color = unchecked ((int) 0xff000000) | (r | r >> 5) << 16 | (g | g >> 6) << 8 | (b | b >> 5);
			}
			pixels [y * Width + x] = color;
		}

		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			if (format != CompressFormat.Png)
				return false;
			Png.Write (this, stream);
			return true;
		}

		public sealed class Config
		{
			public static readonly Config Argb8888 = new Config ();
			public static readonly Config Rgb565 = new Config ();
		}

		public sealed class CompressFormat
		{
			public static readonly CompressFormat Png = new CompressFormat ();
		}
	}

	public static class BitmapFactory
	{
		/// <summary>Null when the data is not an image it can read.</summary>
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length)
		{
			try {
				// Reads only 8-bit RGB or RGBA PNGs, without interlace. Android also decodes JPEG,
				// GIF, WebP and other PNG kinds.
				return Png.Read (new MemoryStream (data, offset, length));
			} catch (Exception e) when (e is InvalidDataException || e is EndOfStreamException || e is IndexOutOfRangeException) {
				return null;
			}
		}
	}

	public class Rect
	{
		public int Left, Top, Right, Bottom;
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas (Bitmap bitmap) { Bitmap = bitmap; }
		internal Bitmap Bitmap { get; }
	}

	/// <summary>PNG of 8-bit RGB or RGBA pixels, no interlace.</summary>
	static class Png
	{
		static readonly uint [] crcTable = MakeTable ();

		static uint [] MakeTable ()
		{
			var t = new uint [256];
			for (uint n = 0; n < 256; n++) {
				uint c = n;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xedb88320u ^ (c >> 1) : c >> 1;
				t [n] = c;
			}
			return t;
		}

		static uint Crc (byte [] data)
		{
			uint c = 0xffffffffu;
			foreach (var b in data)
				c = crcTable [(c ^ b) & 0xff] ^ (c >> 8);
			return c ^ 0xffffffffu;
		}

		static void WriteInt (Stream s, uint v) { s.WriteByte ((byte) (v >> 24)); s.WriteByte ((byte) (v >> 16)); s.WriteByte ((byte) (v >> 8)); s.WriteByte ((byte) v); }

		static void Chunk (Stream s, string type, byte [] data)
		{
			WriteInt (s, (uint) data.Length);
			var typed = new byte [data.Length + 4];
			System.Text.Encoding.ASCII.GetBytes (type, 0, 4, typed, 0);
			Array.Copy (data, 0, typed, 4, data.Length);
			s.Write (typed, 0, typed.Length);
			WriteInt (s, Crc (typed));
		}

		public static void Write (Bitmap bitmap, Stream stream)
		{
			bool alpha = bitmap.GetConfig != Bitmap.Config.Rgb565;
			int channels = alpha ? 4 : 3;
			var header = new MemoryStream ();
			WriteInt (header, (uint) bitmap.Width);
			WriteInt (header, (uint) bitmap.Height);
			header.Write (new byte [] { 8, (byte) (alpha ? 6 : 2), 0, 0, 0 }, 0, 5);
			var raw = new MemoryStream ();
			using (var z = new ZLibStream (raw, CompressionLevel.Optimal, true)) {
				var line = new byte [1 + bitmap.Width * channels];
				for (int y = 0; y < bitmap.Height; y++) {
					for (int x = 0; x < bitmap.Width; x++) {
						int p = bitmap.GetPixel (x, y), i = 1 + x * channels;
						line [i] = (byte) (p >> 16);
						line [i + 1] = (byte) (p >> 8);
						line [i + 2] = (byte) p;
						if (alpha)
							line [i + 3] = (byte) (p >> 24);
					}
					z.Write (line, 0, line.Length);
				}
			}
			stream.Write (new byte [] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			Chunk (stream, "IHDR", header.ToArray ());
			Chunk (stream, "IDAT", raw.ToArray ());
			Chunk (stream, "IEND", new byte [0]);
		}

		static uint ReadInt (BinaryReader r) { var b = r.ReadBytes (4); if (b.Length < 4) throw new EndOfStreamException (); return (uint) (b [0] << 24 | b [1] << 16 | b [2] << 8 | b [3]); }

		public static Bitmap Read (Stream stream)
		{
			var r = new BinaryReader (stream);
			var signature = r.ReadBytes (8);
			if (signature.Length != 8 || signature [1] != 'P' || signature [2] != 'N' || signature [3] != 'G')
				throw new InvalidDataException ("not a PNG");
			int width = 0, height = 0, colorType = 0;
			var idat = new MemoryStream ();
			while (true) {
				var length = (int) ReadInt (r);
				var type = System.Text.Encoding.ASCII.GetString (r.ReadBytes (4));
				var data = r.ReadBytes (length);
				ReadInt (r);
				if (type == "IHDR") {
					width = (int) (data [0] << 24 | data [1] << 16 | data [2] << 8 | data [3]);
					height = (int) (data [4] << 24 | data [5] << 16 | data [6] << 8 | data [7]);
					colorType = data [9];
					if (data [8] != 8 || (colorType != 2 && colorType != 6) || data [12] != 0)
						throw new InvalidDataException ("unsupported PNG");
				} else if (type == "IDAT") {
					idat.Write (data, 0, data.Length);
				} else if (type == "IEND") {
					break;
				}
			}
			int channels = colorType == 6 ? 4 : 3, stride = width * channels;
			// RGB PNGs decode into an Rgb565 bitmap, so low colour bits are dropped. Android's
			// BitmapFactory decodes into ARGB_8888 by default.
			var bitmap = Bitmap.CreateBitmap (width, height, colorType == 6 ? Bitmap.Config.Argb8888 : Bitmap.Config.Rgb565);
			idat.Position = 0;
			using var z = new ZLibStream (idat, CompressionMode.Decompress);
			var prev = new byte [stride];
			var line = new byte [stride];
			for (int y = 0; y < height; y++) {
				int filter = z.ReadByte ();
				z.ReadExactly (line, 0, stride);
				for (int i = 0; i < stride; i++) {
					int a = i >= channels ? line [i - channels] : 0, b = prev [i], c = i >= channels ? prev [i - channels] : 0;
					int pred = filter switch {
						0 => 0, 1 => a, 2 => b, 3 => (a + b) / 2,
						4 => Paeth (a, b, c),
						_ => throw new InvalidDataException ("bad PNG filter"),
					};
					line [i] = (byte) (line [i] + pred);
				}
				for (int x = 0; x < width; x++) {
					int i = x * channels;
					int alpha = channels == 4 ? line [i + 3] : 255;
					bitmap.SetPixel (x, y, alpha << 24 | line [i] << 16 | line [i + 1] << 8 | line [i + 2]);
				}
				(prev, line) = (line, prev);
			}
			return bitmap;
		}

		static int Paeth (int a, int b, int c)
		{
			int p = a + b - c, pa = Math.Abs (p - a), pb = Math.Abs (p - b), pc = Math.Abs (p - c);
			return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public Rect Bounds { get; } = new Rect ();
		public virtual int IntrinsicWidth => -1;
		public virtual int IntrinsicHeight => -1;
		/// <summary>PixelFormat: -1 opaque, -3 translucent.</summary>
		public abstract int Opacity { get; }

		public void SetBounds (int left, int top, int right, int bottom)
		{
			Bounds.Left = left; Bounds.Top = top; Bounds.Right = right; Bounds.Bottom = bottom;
		}

		public abstract void Draw (Canvas canvas);
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap bitmap) { Bitmap = bitmap; }

		public Bitmap Bitmap { get; }
		public override int IntrinsicWidth => Bitmap.Width;
		public override int IntrinsicHeight => Bitmap.Height;

		public override int Opacity {
			get {
				// Decides by scanning every pixel's alpha. Android's BitmapDrawable decides from
				// the bitmap's hasAlpha flag, so an all-opaque ARGB_8888 bitmap counts as
				// translucent there.
				for (int y = 0; y < Bitmap.Height; y++)
					for (int x = 0; x < Bitmap.Width; x++)
						if ((uint) Bitmap.GetPixel (x, y) >> 24 != 0xff)
							return -3;
				return -1;
			}
		}

		/// <summary>Scales the bitmap into the bounds (nearest pixel).</summary>
		public override void Draw (Canvas canvas)
		{
			// Copies pixels over the target without blending, where Android composes translucent
			// pixels over what is already drawn.
			var target = canvas.Bitmap;
			for (int y = Math.Max (0, Bounds.Top); y < Math.Min (target.Height, Bounds.Bottom); y++)
				for (int x = Math.Max (0, Bounds.Left); x < Math.Min (target.Width, Bounds.Right); x++)
					target.SetPixel (x, y, Bitmap.GetPixel ((x - Bounds.Left) * Bitmap.Width / Bounds.Width (), (y - Bounds.Top) * Bitmap.Height / Bounds.Height ()));
		}
	}
}
