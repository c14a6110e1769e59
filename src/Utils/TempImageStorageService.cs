/*
 * Writes bitmaps into a temp directory under fresh UUID file names and keeps their file URIs in an
 * in-memory list. The default constructor makes a new UUID-named subfolder under
 * MyDocuments/sbsdk-temp for each instance. AddImage compresses the bitmap, takes a path from
 * GetNewFileUri, and writes through the SDK's file IO processor. CleanUp empties the directory on
 * disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Graphics;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;
using DocumentSDK.MAUI.Services;
using IO.Scanbot.Sdk.Persistence.Fileio;
using Path = System.IO.Path;
using Uri = Android.Net.Uri;

namespace DocumentSDK.MAUI.Native.Droid.Utils
{
	public class TempImageStorageService : ITempImageStorageService<Bitmap, Uri>
	{
		public readonly string TempDir;
		private readonly List<Uri> images = new List<Uri>();


		public TempImageStorageService()
		{
			this.TempDir = Path.Combine(GetDefaultBaseTempDir(), NewUUID());
			Directory.CreateDirectory(this.TempDir);
		}

		/// <summary>
		/// The second existence check turns a silent creation failure into an IOException naming
		/// the directory.
		/// </summary>
		public TempImageStorageService(string tempDir)
		{
			if (!Directory.Exists(tempDir))
			{
				Directory.CreateDirectory(tempDir);
			}
			if (!Directory.Exists(tempDir))
			{
				throw new IOException("Could not create temp directory: " + tempDir);
			}
			this.TempDir = tempDir;
		}

		private static string GetDefaultBaseTempDir()
		{
			string result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "sbsdk-temp");
			Directory.CreateDirectory(result);
			return result;
		}

		private static string NewUUID()
		{
			return Java.Util.UUID.RandomUUID().ToString();
		}

		public Uri AddImage(Bitmap image)
		{
			// Defaults to SDCARD storage at quality 80, which gives a JPEG because FULL_IMAGE is
			// not set.
			return AddImage(image, new ResultOptions(ResultStorage.SDCARD, 80));
		}

		public Uri AddImage(Bitmap image, int quality)
		{
			return AddImage(image, new ResultOptions(ResultStorage.SDCARD, quality));
		}

		public Uri AddImage(Bitmap image, ResultOptions resultOptions)
		{
			// When the FULL_IMAGE flag is clear, the image is saved as JPEG, and when it is set, as
			// PNG, where the quality value has no effect.
			var saveAsJpeg = (resultOptions.Storage & ResultStorage.FULL_IMAGE) == 0;

			byte[] data;
			using (var ms = new MemoryStream())
			{
				image.Compress(
					saveAsJpeg ? Bitmap.CompressFormat.Jpeg : Bitmap.CompressFormat.Png,
					resultOptions.CompressionQuality, ms);
				data = ms.ToArray();
			}

			var javaFile = new Java.IO.File(GetNewFileUri(saveAsJpeg ? ".jpg" : ".png").Path);
			var uri = Uri.FromFile(javaFile);
			// The URI is recorded before the write, so it stays listed even if the write throws.
			this.images.Add(uri);
			ScanbotSDK.InternalSDK.FileIOProcessor().Write(data, javaFile);
			return uri;
		}

		public Uri GetNewFileUri(string extension)
		{
			if (!Directory.Exists(this.TempDir))
			{
				Directory.CreateDirectory(this.TempDir);
			}
			string newFileName = NewUUID();
			if (!string.IsNullOrEmpty(extension))
			{
				// For example, "jpg" and ".jpg" both give "<uuid>.jpg", while a null or empty
				// extension gives a bare "<uuid>".
				if (extension[0] != '.')
				{
					newFileName += ".";
				}
				newFileName += extension;
			}
			return Uri.FromFile(new Java.IO.File(Path.Combine(this.TempDir, newFileName)));
		}

		private Bitmap LoadImageFromStorageFile(string fileName)
		{
			var filePath = Path.Combine(this.TempDir, fileName);

			return ImageUtils.Load(ScanbotSDK.InternalSDK, filePath);
		}

		public Uri[] GetImages()
		{
			return this.images.ToArray();
		}

		public int Count()
		{
			return this.images.Count;
		}

		// Deletes all images.
		public void CleanUp()
		{
			System.Console.WriteLine("Recursively deleting temp storage directory: " + this.TempDir);

			if (Directory.Exists(TempDir))
			{
				Directory.Delete(TempDir, true);
				Directory.CreateDirectory(TempDir);
			}

		}

	}
}
