// Stand-in for the native scanner SDK.
using System;
using System.Collections.Generic;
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
			throw new NotSupportedException();
		}
	}
}
