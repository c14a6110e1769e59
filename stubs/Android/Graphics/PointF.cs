// Stand-in for the Android platform: a point in pixels.
namespace Android.Graphics
{
	public class PointF
	{
		public float X;
		public float Y;

		public PointF(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
