/*
 * Immutable rectangle given by its corner and size; the far edges are X + Width and Y + Height.
 */
namespace DocumentSDK.MAUI.Models
{
	public class RectF
	{
		public float X { get; }
		public float Y { get; }
		public float Width { get; }
		public float Height { get; }

		public RectF(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}
	}
}
