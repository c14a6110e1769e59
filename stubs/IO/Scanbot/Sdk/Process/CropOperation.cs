// Stand-in for the native scanner SDK: crops to the bounding box of a polygon in pixels.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;

namespace IO.Scanbot.Sdk.Process
{
	public class CropOperation : Operation
	{
		private readonly IList<PointF> polygon;

		public CropOperation(IList<PointF> polygon)
		{
			this.polygon = polygon;
		}

		internal override Bitmap Apply(Bitmap bitmap)
		{
			int left = Math.Clamp((int)Math.Floor(polygon.Min(p => p.X)), 0, bitmap.Width);
			int top = Math.Clamp((int)Math.Floor(polygon.Min(p => p.Y)), 0, bitmap.Height);
			int right = Math.Clamp((int)Math.Ceiling(polygon.Max(p => p.X)), left, bitmap.Width);
			int bottom = Math.Clamp((int)Math.Ceiling(polygon.Max(p => p.Y)), top, bitmap.Height);
			return Bitmap.CreateBitmap(bitmap, left, top, right - left, bottom - top, new Matrix(), false);
		}
	}
}
