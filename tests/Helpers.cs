using System;
using System.IO;
using Android.Graphics;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Configurations;
using SkiaSharp;
using Uri = Android.Net.Uri;

namespace Tests
{
	internal static class Helpers
	{
		public static string NewFolder()
		{
			var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sbsdk-tests", Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Initializes the SDK on a new application folder, with a key, and returns that folder.
		/// </summary>
		public static string Initialize(SBSDKConfiguration configuration = null)
		{
			var folder = NewFolder();
			ScanbotSDK.Initialize(new Android.App.Application(folder), "any-license-key", configuration);
			return folder;
		}

		/// <summary>
		/// A white image, then what draw paints on it.
		/// </summary>
		public static Bitmap Image(int width, int height, Action<SKCanvas> draw = null)
		{
			var native = new SKBitmap(width, height);
			using (var canvas = new SKCanvas(native))
			{
				canvas.Clear(SKColors.White);
				draw?.Invoke(canvas);
			}
			return new Bitmap(native);
		}

		public static Uri SavePng(Bitmap image, string folder)
		{
			var path = System.IO.Path.Combine(folder, Guid.NewGuid() + ".png");
			using (var file = File.Create(path))
			{
				image.Compress(Bitmap.CompressFormat.Png, 100, file);
			}
			return Uri.FromFile(new Java.IO.File(path));
		}
	}
}
