// Stand-in for the native scanner SDK: a plain document detector computed from the image, not the
// native engine's detection. The document is the box of the pixels that differ clearly from the
// border's mean colour.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using IO.Scanbot.Sdk.Process;
using SkiaSharp;

namespace IO.Scanbot.Sdk.Core.Contourdetector
{
	public class ContourDetector
	{
		public enum Type
		{
			MlBased
		}

		public DetectionResult Detect(Bitmap bitmap)
		{
			SKColor[] pixels = bitmap.Native.Pixels;
			int width = bitmap.Width, height = bitmap.Height;
			var polygon = new List<PointF>();
			if (pixels.Average(p => FilterOperation.Luminance(p)) < 40)
			{
				return new DetectionResult(DetectionStatus.ErrorTooDark, polygon);
			}

			var border = pixels.Where((p, i) => i < width || i >= pixels.Length - width || i % width == 0 || i % width == width - 1).ToList();
			var channels = FilterOperation.Channels;
			var background = channels.Select(c => border.Average(p => c(p))).ToArray();
			int left = width, top = height, right = 0, bottom = 0;
			for (int i = 0; i < pixels.Length; i++)
			{
				if (channels.Select((c, k) => Math.Abs(c(pixels[i]) - background[k])).Max() > 64)
				{
					left = Math.Min(left, i % width);
					right = Math.Max(right, i % width + 1);
					top = Math.Min(top, i / width);
					bottom = Math.Max(bottom, i / width + 1);
				}
			}
			if (right == 0)
			{
				return new DetectionResult(DetectionStatus.ErrorNothingDetected, polygon);
			}

			polygon.AddRange(new[] { new PointF(left, top), new PointF(right, top), new PointF(right, bottom), new PointF(left, bottom) });
			bool tooSmall = (right - left) * (bottom - top) * 10 < width * height;
			return new DetectionResult(tooSmall ? DetectionStatus.OkButTooSmall : DetectionStatus.Ok, polygon);
		}
	}
}
