/*
 * Checks the image jobs through the steps each one runs. These are filters applied by the SDK's
 * ImageProcessor, a resize operation, ImageUtils.RotateImage on a bitmap and on a loaded file, and
 * document detection converted by Conversion.ToForms. Every test first initializes through Helpers
 * so that InternalSDK exists. The inputs are small SkiaSharp images whose expected pixels, sizes
 * or corners can be worked out by hand.
 */
using System.Linq;
using Android.Graphics;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Utils;
using IO.Scanbot.Sdk.Process;
using SkiaSharp;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each job begins behind the licence check: the calls that its method makes after it.
	/// </summary>
	[Collection("ScanbotSDK")]
	public class ImageJobTests
	{
		[Fact]
		public void ApplyImageFilter_BinarizesToBlackAndWhite_AndGraysToEqualChannels()
		{
			var folder = Helpers.Initialize();
			var sdk = ScanbotSDK.InternalSDK;
			// Sixty-four one-pixel columns at grey levels 0, 4, up to 252 span the whole range, so
			// a binarizing filter has to produce both black and white.
			var greyLevels = Helpers.Image(64, 4, c =>
			{
				for (int x = 0; x < 64; x++)
				{
					c.DrawRect(x, 0, 1, 4, new SKPaint { Color = new SKColor((byte)(x * 4), (byte)(x * 4), (byte)(x * 4)) });
				}
			});
			// The left half is red and the right half white. After grayscale they must stay two
			// distinct greys, each with equal channels.
			var colours = Helpers.Image(4, 4, c => c.DrawRect(0, 0, 2, 4, new SKPaint { Color = SKColors.Red }));

			var loaded = ImageUtils.Load(sdk, Helpers.SavePng(greyLevels, folder));
			var binarized = sdk.ImageProcessor().ProcessBitmap(loaded, new FilterOperation(Conversion.ToNative(ImageFilter.Binarized)), false);
			var grey = sdk.ImageProcessor().ProcessBitmap(colours, new FilterOperation(Conversion.ToNative(ImageFilter.Grayscale)), false);

			// The distinct pixels, ordered by red, must be exactly black then white, so any grey
			// left over fails the test.
			Assert.Equal(new[] { SKColors.Black, SKColors.White }, binarized.Native.Pixels.Distinct().OrderBy(p => p.Red));
			Assert.All(grey.Native.Pixels, p => Assert.True(p.Red == p.Green && p.Green == p.Blue));
			Assert.Equal(2, grey.Native.Pixels.Distinct().Count());
		}

		[Fact]
		public void ResizeImage_ScalesTheLongerSideToTheSize()
		{
			Helpers.Initialize();
			// For a 400x200 image and size 100, the stub's scale is 100/400 = 0.25, which gives
			// 100x50.
			var resized = ScanbotSDK.InternalSDK.ImageProcessor().ProcessBitmap(Helpers.Image(400, 200), new ResizeOperation((int)100f), false);

			Assert.Equal((100, 50), (resized.Width, resized.Height));
		}

		[Fact]
		public void RotateImage_By90_SwapsTheSides_AndTurnsTheTopLeftCornerToTheBottomLeft()
		{
			var folder = Helpers.Initialize();
			var image = Helpers.Image(40, 20);
			// Marks the top-left pixel so the turn can be traced. A quarter turn of the 40x20
			// image must give 20x40 with that pixel at (0, 39).
			image.Native.SetPixel(0, 0, SKColors.Red);

			var rotated = ImageUtils.RotateImage(image, 90);
			// The same turn on the image read back from its PNG through ImageUtils.Load must give
			// the same size and pixel.
			var fromUri = ImageUtils.RotateImage(ImageUtils.Load(ScanbotSDK.InternalSDK, Helpers.SavePng(image, folder)), 90);

			foreach (var result in new[] { rotated, fromUri })
			{
				Assert.Equal((20, 40), (result.Width, result.Height));
				Assert.Equal(SKColors.Red, result.Native.GetPixel(0, 39));
			}
		}

		[Fact]
		public void DetectDocument_FindsADarkRectangle_AndNothingOnABlankImage()
		{
			Helpers.Initialize();
			var sdk = ScanbotSDK.InternalSDK;
			// A black 120x60 rectangle at (40, 20) on a white 200x100 page. The expected corners
			// run from top-left through (160,20) and (160,80) to (40,80), and the crop must be
			// 120x60.
			var page = Helpers.Image(200, 100, c => c.DrawRect(40, 20, 120, 60, new SKPaint { Color = SKColors.Black }));
			var blank = Helpers.Image(200, 100);

			var found = Conversion.ToForms(sdk, sdk.CreateContourDetector().Detect(page), page);
			var nothing = Conversion.ToForms(sdk, sdk.CreateContourDetector().Detect(blank), blank);

			Assert.Equal(DocumentDetectionStatus.OK, found.Status);
			Assert.Equal(new[] { (40f, 20f), (160f, 20f), (160f, 80f), (40f, 80f) }, found.Polygon.Select(p => (p.X, p.Y)));
			var cropped = Assert.IsType<Bitmap>(found.Image);
			Assert.Equal((120, 60), (cropped.Width, cropped.Height));
			// A blank page must give the nothing-detected status, an empty polygon and a null
			// image.
			Assert.Equal(DocumentDetectionStatus.ERROR_NOTHING_DETECTED, nothing.Status);
			Assert.Empty(nothing.Polygon);
			Assert.Null(nothing.Image);
		}
	}
}
