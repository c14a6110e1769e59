// Stand-in for the native scanner SDK: filters by one rule a group, not the native engine's ML
// filters. Grayscale turns each pixel to its luminance, the binarizing filters make it black or
// white by one threshold (Otsu's method), the colour filters stretch each channel to the full range.
using System;
using System.Linq;
using Android.Graphics;
using SkiaSharp;

namespace IO.Scanbot.Sdk.Process
{
	public class FilterOperation : Operation
	{
		private static readonly ImageFilterType[] ColourFilters = { ImageFilterType.ColorEnhanced, ImageFilterType.ColorDocument, ImageFilterType.BackgroundClean, ImageFilterType.EdgeHighlight };
		internal static readonly Func<SKColor, byte>[] Channels = { p => p.Red, p => p.Green, p => p.Blue };
		private readonly ImageFilterType type;

		public FilterOperation(ImageFilterType type)
		{
			this.type = type;
		}

		internal static bool IsBinarizing(ImageFilterType type)
		{
			return type != ImageFilterType.None && type != ImageFilterType.Grayscale && !ColourFilters.Contains(type);
		}

		internal static byte Luminance(SKColor p) => (byte)Math.Round(0.299 * p.Red + 0.587 * p.Green + 0.114 * p.Blue);

		internal override Bitmap Apply(Bitmap bitmap)
		{
			SKColor[] pixels = bitmap.Native.Pixels;
			if (ColourFilters.Contains(type))
			{
				var low = Channels.Select(c => pixels.Min(c)).ToArray();
				var high = Channels.Select(c => pixels.Max(c)).ToArray();
				byte Stretch(byte v, int c) => high[c] > low[c] ? (byte)((v - low[c]) * 255 / (high[c] - low[c])) : v;
				pixels = pixels.Select(p => new SKColor(Stretch(p.Red, 0), Stretch(p.Green, 1), Stretch(p.Blue, 2), p.Alpha)).ToArray();
			}
			else if (type != ImageFilterType.None)
			{
				byte[] luminance = pixels.Select(Luminance).ToArray();
				int threshold = IsBinarizing(type) ? OtsuThreshold(luminance) : -1;
				for (int i = 0; i < pixels.Length; i++)
				{
					byte v = threshold < 0 ? luminance[i] : luminance[i] > threshold ? (byte)255 : (byte)0;
					pixels[i] = new SKColor(v, v, v, pixels[i].Alpha);
				}
			}
			return new Bitmap(new SKBitmap(bitmap.Native.Info) { Pixels = pixels });
		}

		/// <summary>
		/// The level that best splits the luminance histogram into two classes: the one with the
		/// largest variance between their means.
		/// </summary>
		private static int OtsuThreshold(byte[] luminance)
		{
			var histogram = new int[256];
			foreach (var l in luminance)
			{
				histogram[l]++;
			}
			double total = Enumerable.Range(0, 256).Sum(i => (double)i * histogram[i]);
			double sumBelow = 0, best = -1;
			int countBelow = 0, threshold = 0;
			for (int i = 0; i < 256; i++)
			{
				countBelow += histogram[i];
				sumBelow += (double)i * histogram[i];
				int countAbove = luminance.Length - countBelow;
				if (countBelow == 0 || countAbove == 0)
				{
					continue;
				}
				double difference = sumBelow / countBelow - (total - sumBelow) / countAbove;
				double between = (double)countBelow * countAbove * difference * difference;
				if (between > best)
				{
					best = between;
					threshold = i;
				}
			}
			return threshold;
		}
	}
}
