// Stand-in for the Android platform: a transform matrix on SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
	public class Matrix
	{
		internal SKMatrix Native = SKMatrix.Identity;

		public bool PostRotate(float degrees)
		{
			Native = Native.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
			return true;
		}
	}
}
