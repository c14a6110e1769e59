// Stand-in for the Android platform: a Bitmap that wraps a SkiaSharp SKBitmap and does the pixel
// work on it.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public class Bitmap
	{
		public enum CompressFormat
		{
			Jpeg,
			Png
		}

		public SKBitmap Native { get; }

		public Bitmap(SKBitmap native)
		{
			Native = native;
		}

		public int Width => Native.Width;

		public int Height => Native.Height;

		/// <summary>
		/// Writes the pixels of the given area as ARGB ints, row by row, stride ints apart.
		/// </summary>
		public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (int row = 0; row < height; row++)
			{
				for (int column = 0; column < width; column++)
				{
					pixels[offset + row * stride + column] = (int)(uint)Native.GetPixel(x + column, y + row);
				}
			}
		}

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			using var data = Native.Encode(format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality);
			data.SaveTo(stream);
			return true;
		}

		public static Bitmap CreateScaledBitmap(Bitmap source, int width, int height, bool filter)
		{
			if (width <= 0 || height <= 0)
			{
				throw new ArgumentException("width and height must be > 0");
			}
			return new Bitmap(source.Native.Resize(new SKImageInfo(width, height), Sampling(filter)));
		}

		/// <summary>
		/// Draws the given area of the source through the matrix. The result is the bounding box of
		/// the transformed area, transparent where the source does not reach.
		/// </summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			var box = m.Native.MapRect(new SKRect(0, 0, width, height));
			var result = new SKBitmap((int)Math.Round(box.Width), (int)Math.Round(box.Height));
			using (var canvas = new SKCanvas(result))
			using (var image = SKImage.FromBitmap(source.Native))
			{
				canvas.Clear(SKColors.Transparent);
				canvas.Translate(-box.Left, -box.Top);
				canvas.Concat(m.Native);
				canvas.DrawImage(image, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), Sampling(filter));
			}
			return new Bitmap(result);
		}

		private static SKSamplingOptions Sampling(bool filter)
		{
			return new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest);
		}
	}
}
