// Stand-in for the Android platform: decodes JPEG, PNG and the other formats SkiaSharp reads.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public static class BitmapFactory
	{
		public class Options
		{
		}

		/// <summary>
		/// Null when the bytes are no image that can be decoded.
		/// </summary>
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			using var codec = SKCodec.Create(new MemoryStream(data, offset, length));
			return codec == null ? null : new Bitmap(SKBitmap.Decode(codec));
		}
	}
}
