/*
 * Provides bitmap helpers for the Android side. They load an image through the SDK's file IO
 * processor, rotate it, unpack its pixels into a 3-byte-per-pixel array, and scale it. Scaling
 * compresses to JPEG and decodes back, so resized bitmaps always pass through lossy compression.
 */
using System;
using System.IO;
using Android.Graphics;
using IO.Scanbot.Sdk;
using Uri = Android.Net.Uri;

namespace DocumentSDK.MAUI.Native.Droid.Utils
{
	using ScanbotSDK = IO.Scanbot.Sdk.ScanbotSDK;

	public static class ImageUtils
	{
		public static Bitmap Load(ScanbotSDK sdk, string imagePath)
		{
			// The string is parsed as a URI and passed to the Uri overload, so one reading path
			// serves both callers.
			return Load(sdk, Uri.Parse(imagePath));
		}

		public static Bitmap Load(ScanbotSDK sdk, Uri uri)
		{
			BitmapFactory.Options options = new BitmapFactory.Options();
			return sdk.FileIOProcessor().ReadImage(uri, options);
		}


		public static Bitmap RotateImage(Bitmap image, float degrees)
		{
			Matrix matrix = new Matrix();
			// The angle is negated, so a positive argument turns the opposite way from Matrix's
			// own positive rotation.
			matrix.PostRotate(-degrees);
			// Passing true enables filtering, which smooths the pixels produced by the rotation.
			return Bitmap.CreateBitmap(image, 0, 0, image.Width, image.Height, matrix, true);
		}

		/**
		 * Results in a byte array with BGR color order, values 0..255. Area is
		 * image.Width x image.Height x 3bytes. Average allocation on 12MP photo is 36MB.
		 *
		 * @param image Image to convert
		 * @return byte array as described above
		 */
		public static byte[] BitmapAsNV21(Bitmap image)
		{
			var width = image.Width;
			var height = image.Height;
			var argb = new int[width * height];

			image.GetPixels(argb, 0, width, 0, 0, width, height);

			return ARGBToBGR(argb, width, height);
		}

		private static byte[] ARGBToBGR(int[] argb, int width, int height)
		{
			// For example, 4000x3000 pixels needs 36,000,000 bytes.
			var bgr = new byte[(width * height) * 3];
			// Starts at -1 because every write pre-increments, so the first byte lands at index 0.
			var bgrIndex = -1;
			for (int colorIndex = 0; colorIndex < width * height; colorIndex++)
			{
				// The alpha byte is discarded, and each pixel's channels are written blue, green,
				// red.
				int red = (argb[colorIndex] & 0xff0000) >> 16;
				int green = (argb[colorIndex] & 0xff00) >> 8;
				int blue = (argb[colorIndex] & 0xff);
				bgr[++bgrIndex] = (byte)(blue);
				bgr[++bgrIndex] = (byte)(green);
				bgr[++bgrIndex] = (byte)(red);
			}
			return bgr;
		}

		public static Bitmap ResizeImage(Bitmap originalImage, float maxSize, int quality = 100)
		{

			// A square image counts as landscape here.
			var isPortrait = originalImage.Width < originalImage.Height;

			var originalWidth = isPortrait ? originalImage.Width : originalImage.Height;
			var originalHeight = isPortrait ? originalImage.Height : originalImage.Width;

			// Scales the short side in proportion. For 4000x3000 with maxSize 1000, originalWidth
			// is 3000, originalHeight is 4000, the ratio is 750, and the targets are width 1000
			// and height 750.
			var ratio = maxSize * originalWidth / originalHeight;
			var height = isPortrait ? maxSize : ratio;
			var width = isPortrait ? ratio : maxSize;

			var dataArray = ResizeImage(originalImage, width, height, quality);
			return BitmapFactory.DecodeByteArray(dataArray, 0, dataArray.Length);
		}

		/// <summary>
		/// The quality is fixed at 70, whatever the caller wants.
		/// </summary>
		public static Bitmap ResizeImage(Bitmap originalImage, float width, float height)
		{
			var dataArray = ResizeImage(originalImage, width, height, 70);
			return BitmapFactory.DecodeByteArray(dataArray, 0, dataArray.Length);
		}

		public static byte[] ResizeImage(Bitmap originalImage, float width, float height, int quality)
		{
			float imageWidth = originalImage.Width;
			float imageHeight = originalImage.Height;

			float scaleFactor = 0.0f;

			// Only the dimension on the longer side is used, so the aspect ratio is kept. For
			// 3000x4000 with height 1000, the scale is 0.25 and the output is 750x1000.
			if (imageWidth > imageHeight)
			{
				scaleFactor = width / imageWidth;
			}
			else
			{
				scaleFactor = height / imageHeight;
			}

			float scaleHeight = imageHeight * scaleFactor;
			float scaleWidth = imageWidth * scaleFactor;

			// The (int) casts truncate, so fractional target sizes round down.
			Bitmap scaledBitmap = Bitmap.CreateScaledBitmap(originalImage, (int)scaleWidth, (int)scaleHeight, false);

			using (var ms = new MemoryStream()) {
				scaledBitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, ms);
				return ms.ToArray();
			}
		}
	}
}
