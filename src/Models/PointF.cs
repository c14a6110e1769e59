/*
 * Immutable point in the library's own models, set once by the constructor.
 */
namespace DocumentSDK.MAUI.Models
{
	public class PointF
	{
		public float X { get; }
		public float Y { get; }

		public PointF(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
