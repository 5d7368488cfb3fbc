// Stand-in for the AForge.NET imaging library (AForge.Imaging), which no package registry here serves.
// The filters in this file hand the pixel work on to SixLabors.ImageSharp.
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace AForge.Imaging.Filters
{
	public class Sepia : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Sepia());
	}

	// Error diffusion dithering of the gray level to black and white.
	public class FloydSteinbergDithering : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Grayscale().BinaryDither(KnownDitherings.FloydSteinberg));
	}

	public class StevensonArceDithering : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Grayscale().BinaryDither(KnownDitherings.StevensonArce));
	}

	public class StuckiDithering : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Grayscale().BinaryDither(KnownDitherings.Stucki));
	}

	public class JarvisJudiceNinkeDithering : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Grayscale().BinaryDither(KnownDitherings.JarvisJudiceNinke));
	}

	// The 3x3 mean.
	public class Mean : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.BoxBlur(1));
	}

	public class Blur : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.GaussianBlur(1f));
	}

	// The 3x3 Laplacian, in colour.
	public class Edges : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.DetectEdges(KnownEdgeDetectorKernels.Laplacian3x3, false));
	}

	// The size of the Sobel gradient, on the gray level.
	public class SobelEdgeDetector : BaseFilter
	{
		internal override Pixels Process(Pixels p) => p.Sharp(c => c.DetectEdges(KnownEdgeDetectorKernels.Sobel, true));
	}

	// Adds adjustValue (-255..255) to every channel.
	public class BrightnessCorrection : BaseFilter
	{
		private readonly float v;

		public BrightnessCorrection(int adjustValue)
		{
			v = adjustValue / 255f;
		}

		internal override Pixels Process(Pixels p)
		{
			ColorMatrix m = ColorMatrix.Identity;
			m.M51 = m.M52 = m.M53 = v;
			return p.Sharp(c => c.Filter(m));
		}
	}

	// adjustValue -1..1: -1 gray, 0 unchanged, 1 twice the saturation.
	public class SaturationCorrection : BaseFilter
	{
		private readonly float v;

		public SaturationCorrection(float adjustValue)
		{
			v = adjustValue;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Saturate(1 + v));
	}

	// factor -127..127: -127 flat gray, 0 unchanged, 127 twice the contrast.
	public class ContrastCorrection : BaseFilter
	{
		private readonly int f;

		public ContrastCorrection(int factor)
		{
			f = factor;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Contrast(1 + f / 127f));
	}

	// A gray level below threshold becomes black, the rest white.
	public class Threshold : BaseFilter
	{
		private readonly int t;

		public Threshold(int threshold)
		{
			t = threshold;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.BinaryThreshold(t / 255f));
	}

	public class GaussianBlur : BaseFilter
	{
		private readonly double s;

		public GaussianBlur(double sigma)
		{
			s = sigma;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.GaussianBlur((float)s));
	}

	public class GaussianSharpen : BaseFilter
	{
		private readonly double s;

		public GaussianSharpen(double sigma)
		{
			s = sigma;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.GaussianSharpen((float)s));
	}

	public class ResizeBilinear : BaseFilter
	{
		private readonly int w, h;

		public ResizeBilinear(int newWidth, int newHeight)
		{
			w = newWidth;
			h = newHeight;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Resize(w, h, KnownResamplers.Triangle));
	}

	// Turns by angle degrees counter-clockwise; the picture grows to hold the corners, new parts are black.
	public class RotateBilinear : BaseFilter
	{
		private readonly double a;

		public RotateBilinear(double angle)
		{
			a = angle;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Rotate((float)-a, KnownResamplers.Triangle));
	}

	public class OilPainting : BaseFilter
	{
		private readonly int b;

		public OilPainting(int brushSize)
		{
			b = brushSize;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.OilPaint(10, b));
	}

	public class Pixellate : BaseFilter
	{
		private readonly int s;

		public Pixellate(int pixelSize)
		{
			s = pixelSize;
		}

		internal override Pixels Process(Pixels p) => p.Sharp(c => c.Pixelate(s));
	}
}
