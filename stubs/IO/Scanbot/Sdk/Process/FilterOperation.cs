// Stand-in for the native scanner SDK.
using System;
using Android.Graphics;

namespace IO.Scanbot.Sdk.Process
{
	public class FilterOperation : Operation
	{
		private readonly ImageFilterType type;

		public FilterOperation(ImageFilterType type)
		{
			this.type = type;
		}

		internal override Bitmap Apply(Bitmap bitmap)
		{
			throw new NotSupportedException();
		}
	}
}
