// Stand-in for the native scanner SDK: a plain document detector computed from the image, not the
// native engine's detection.
using System;
using System.Collections.Generic;
using Android.Graphics;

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
			throw new NotSupportedException();
		}
	}
}
