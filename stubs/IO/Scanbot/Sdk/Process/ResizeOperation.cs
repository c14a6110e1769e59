// Stand-in for the native scanner SDK: scales so that the longer side is the given size.
using System;
using Android.Graphics;

namespace IO.Scanbot.Sdk.Process
{
	public class ResizeOperation : Operation
	{
		private readonly int size;

		public ResizeOperation(int size)
		{
			this.size = size;
		}

		internal override Bitmap Apply(Bitmap bitmap)
		{
			double scale = (double)size / Math.Max(bitmap.Width, bitmap.Height);
			return Bitmap.CreateScaledBitmap(bitmap, (int)Math.Round(bitmap.Width * scale), (int)Math.Round(bitmap.Height * scale), true);
		}
	}
}
