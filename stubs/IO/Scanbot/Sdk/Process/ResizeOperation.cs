// Stand-in for the native scanner SDK.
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
			throw new NotSupportedException();
		}
	}
}
