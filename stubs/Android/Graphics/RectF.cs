// Stand-in for the Android platform: a rectangle by its edges.
namespace Android.Graphics
{
	public class RectF
	{
		public float Left, Top, Right, Bottom;

		public RectF(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Width() => Right - Left;

		public float Height() => Bottom - Top;
	}
}
