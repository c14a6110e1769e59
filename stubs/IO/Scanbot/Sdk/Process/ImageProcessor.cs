// Stand-in for the native scanner SDK: the image processor.
using Android.Graphics;

namespace IO.Scanbot.Sdk.Process
{
	public class ImageProcessor
	{
		/// <summary>
		/// The result is always a new Bitmap and the input is left as it is, so the flag that would
		/// let the native engine recycle the input is ignored.
		/// </summary>
		public Bitmap ProcessBitmap(Bitmap bitmap, Operation operation, bool recycle)
		{
			return operation.Apply(bitmap);
		}
	}
}
