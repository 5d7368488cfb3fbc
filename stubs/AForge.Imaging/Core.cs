// Stand-in for the AForge.NET imaging library (AForge.Imaging), which no package registry here serves.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SharpImage = SixLabors.ImageSharp.Image;

namespace AForge
{
	// A closed range of whole numbers.
	public class IntRange
	{
		public IntRange(int min, int max)
		{
			Min = min;
			Max = max;
		}

		public int Min { get; set; }
		public int Max { get; set; }
	}
}

namespace AForge.Imaging
{
	public static class Image
	{
		// Replaces a picture that is not 24-bit RGB by a redrawn 24-bit RGB copy.
		public static void FormatImage(ref Bitmap image)
		{
			if (image.PixelFormat == PixelFormat.Format24bppRgb)
				return;
			Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(copy))
			{
				g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
			}
			image = copy;
		}
	}
}

namespace AForge.Imaging.Filters
{
	public interface IFilter
	{
		// Returns a new 24-bit RGB bitmap; the source stays untouched.
		Bitmap Apply(Bitmap image);
	}

	// Checks the format, copies the pixels out, lets the filter make new ones and returns them as a new bitmap.
	public abstract class BaseFilter : IFilter
	{
		internal BaseFilter()
		{
		}

		public Bitmap Apply(Bitmap image)
		{
			if (image.PixelFormat != PixelFormat.Format24bppRgb)
				throw new ArgumentException("The filter needs a 24-bit RGB picture.", "image");
			return Process(new Pixels(image)).ToBitmap();
		}

		internal abstract Pixels Process(Pixels p);
	}

	// The pixels of a picture as R, G, B bytes, row after row; the one bridge to Bitmap and to ImageSharp.
	internal sealed class Pixels
	{
		public readonly int W, H;
		public readonly byte[] D;

		// The four neighbour directions, in steps of 45 degrees: across x, diagonal, across y, other diagonal.
		public static readonly int[] OX = { 1, 1, 0, -1 }, OY = { 0, 1, 1, 1 };

		public Pixels(int w, int h)
		{
			W = w;
			H = h;
			D = new byte[w * h * 3];
		}

		// Reads a 24-bit Bitmap, whose bytes go B, G, R.
		public Pixels(Bitmap b) : this(b.Width, b.Height)
		{
			BitmapData bd = b.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try
			{
				for (int y = 0; y < H; y++)
					Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), D, y * W * 3, W * 3);
			}
			finally
			{
				b.UnlockBits(bd);
			}
			Swap(D);
		}

		public Bitmap ToBitmap()
		{
			byte[] s = (byte[])D.Clone();
			Swap(s);
			Bitmap b = new Bitmap(W, H, PixelFormat.Format24bppRgb);
			BitmapData bd = b.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			try
			{
				for (int y = 0; y < H; y++)
					Marshal.Copy(s, y * W * 3, new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), W * 3);
			}
			finally
			{
				b.UnlockBits(bd);
			}
			return b;
		}

		// Runs ImageSharp operations on an Image<Rgb24> copy and returns its pixels.
		public Pixels Sharp(Action<IImageProcessingContext> op)
		{
			using (var img = SharpImage.LoadPixelData<Rgb24>(D, W, H))
			{
				img.Mutate(op);
				var r = new Pixels(img.Width, img.Height);
				img.CopyPixelDataTo(r.D);
				return r;
			}
		}

		// Index of pixel (x, y), coordinates clamped to the picture.
		public int Idx(int x, int y)
		{
			return Math.Min(Math.Max(y, 0), H - 1) * W + Math.Min(Math.Max(x, 0), W - 1);
		}

		// Gray levels (BT.709 weights) of all pixels.
		public int[] Gray()
		{
			int[] g = new int[W * H];
			for (int i = 0; i < g.Length; i++)
				g[i] = (int)(0.2126 * D[i * 3] + 0.7152 * D[i * 3 + 1] + 0.0722 * D[i * 3 + 2] + 0.5);
			return g;
		}

		// A gray picture: f gets the gray levels and a pixel's position and gives its new level.
		public Pixels GrayMap(Func<int[], int, int, double> f)
		{
			int[] g = Gray();
			var r = new Pixels(W, H);
			for (int y = 0; y < H; y++)
				for (int x = 0; x < W; x++)
				{
					int i = (y * W + x) * 3;
					r.D[i] = r.D[i + 1] = r.D[i + 2] = ToByte(f(g, x, y));
				}
			return r;
		}

		public static byte ToByte(double v)
		{
			return (byte)(v < 0 ? 0 : v > 255 ? 255 : v + 0.5);
		}

		private static void Swap(byte[] d)
		{
			for (int i = 0; i < d.Length; i += 3)
			{
				byte t = d[i];
				d[i] = d[i + 2];
				d[i + 2] = t;
			}
		}
	}
}
