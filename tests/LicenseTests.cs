/*
 * Covers the licence guard. With no SDK instance, both licence queries throw. After initializing
 * with any key the licence reads as invalid, so every guarded public call must throw
 * InvalidLicenseException and leave no output file.
 */
using System;
using System.IO;
using BarcodeSDK.MAUI.Exceptions;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Utils;
using Xunit;
using Uri = Android.Net.Uri;

namespace Tests
{
	[Collection("ScanbotSDK")]
	public class LicenseTests
	{
		[Fact]
		public void LicenseState_ThrowsBeforeInitialize_AndIsInvalidForAnyKeyAfter()
		{
			// Clearing the shared instance returns the wrapper to its uninitialized state. Tests
			// in the ScanbotSDK collection don't run in parallel, so the other tests don't see
			// this.
			ScanbotSDK.InternalSDK = null;
			Assert.Throws<InvalidOperationException>(() => ScanbotSDK.LicenseInfo());
			Assert.Throws<InvalidOperationException>(() => ScanbotSDK.IsLicenseValid());

#pragma warning disable CS0618
			// Uses the overload that takes a bool as its third argument.
			ScanbotSDK.Initialize(new Android.App.Application(Helpers.NewFolder()), "any-license-key", true);
#pragma warning restore CS0618
			Assert.False(ScanbotSDK.IsLicenseValid());
			Assert.False(ScanbotSDK.LicenseInfo().IsValid);
		}

		[Fact]
		public void EveryGuardedCall_ThrowsInvalidLicenseException()
		{
			var folder = Helpers.Initialize();
			var image = Helpers.Image(40, 30);
			var uri = Helpers.SavePng(image, folder);
			var output = Uri.FromFile(new Java.IO.File(Path.Combine(folder, "output")));

			// One call per guarded entry point, covering both the bitmap and URI variants. Each
			// must throw before writing, so the output path must still be absent after the loop.
			foreach (Action call in new Action[]
			{
				() => ScanbotSDK.ApplyImageFilter(image, ImageFilter.Grayscale),
				() => ScanbotSDK.ApplyImageFilter(uri, ImageFilter.Grayscale),
				() => ScanbotSDK.ResizeImage(image, 20),
				() => ScanbotSDK.RotateImage(image, 90),
				() => ScanbotSDK.RotateImage(uri, 90),
				() => ScanbotSDK.CreatePDF(new[] { uri }, output, PDFPageSize.A4),
				() => ScanbotSDK.WriteTiff(new[] { uri }, output),
				() => ScanbotSDK.DetectDocument(image),
				() => ScanbotSDK.PerformOCR(new[] { uri }, new[] { "en" }, output),
			})
			{
				Assert.Throws<InvalidLicenseException>(call);
			}
			Assert.False(File.Exists(output.Path));
		}
	}
}
