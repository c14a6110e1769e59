/*
 * Tests ImageUtils and NativeExtensions directly, without initializing the SDK. It covers the byte
 * layout BitmapAsNV21 returns, the sizes ResizeImage picks, the RectF conversion and the file
 * move.
 */
using System.IO;
using Android.Graphics;
using DocumentSDK.MAUI.Native.Droid.Utils;
using SkiaSharp;
using Xunit;

namespace Tests
{
	public class ImageHelperTests
	{
		[Fact]
		public void BitmapAsNV21_GivesBgrBytesPerPixel()
		{
			// Two pixels with different channel values let the byte order show: 11 22 33 must come
			// back as 33 22 11.
			var image = Helpers.Image(2, 1);
			image.Native.SetPixel(0, 0, new SKColor(0x11, 0x22, 0x33));
			image.Native.SetPixel(1, 0, new SKColor(0x44, 0x55, 0x66));

			Assert.Equal(new byte[] { 0x33, 0x22, 0x11, 0x66, 0x55, 0x44 }, ImageUtils.BitmapAsNV21(image));
		}

		[Fact]
		public void ResizeImage_CapsTheLongerSide_OrFitsTheGivenWidthOfALandscapeImage()
		{
			var landscape = ImageUtils.ResizeImage(Helpers.Image(300, 200), 150);
			var portrait = ImageUtils.ResizeImage(Helpers.Image(200, 300), 150);
			// Without a width, the longer side is capped at 150, so 300x200 gives 150x100 and
			// 200x300 gives 100x150. With width 60 and a cap of 999, the landscape 300x200 is
			// fitted to width 60 and height 200*60/300 = 40.
			var byWidth = ImageUtils.ResizeImage(Helpers.Image(300, 200), 60, 999);

			Assert.Equal((150, 100), (landscape.Width, landscape.Height));
			Assert.Equal((100, 150), (portrait.Width, portrait.Height));
			Assert.Equal((60, 40), (byWidth.Width, byWidth.Height));
		}

		[Fact]
		public void NativeExtensions_ConvertARect_AndMoveAFile()
		{
			// RectF takes left, top, right and bottom, so 10, 20, 40, 60 must become x 10, y 20,
			// width 30 and height 40.
			var rect = new RectF(10, 20, 40, 60).ToCommon();
			Assert.Equal((10f, 20f, 30f, 40f), (rect.X, rect.Y, rect.Width, rect.Height));

			var folder = Helpers.NewFolder();
			var source = System.IO.Path.Combine(folder, "a.pdf");
			var target = System.IO.Path.Combine(folder, "b.pdf");
			File.WriteAllText(source, "pdf");
			NativeExtensions.SafeMoveFile(source, target);
			Assert.False(File.Exists(source));
			Assert.Equal("pdf", File.ReadAllText(target));
		}
	}
}
