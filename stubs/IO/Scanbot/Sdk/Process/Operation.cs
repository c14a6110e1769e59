// Stand-in for the native scanner SDK: one step of the image processor, done on a new Bitmap.
using Android.Graphics;

namespace IO.Scanbot.Sdk.Process
{
	public abstract class Operation
	{
		internal abstract Bitmap Apply(Bitmap bitmap);
	}
}
