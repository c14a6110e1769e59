/*
 * Checks the temporary image store on a folder under the initialized application folder. The
 * result options decide between JPEG and PNG, stored images are listed and counted, new file names
 * are built from either form of extension, and CleanUp must empty the folder.
 */
using System.IO;
using System.Linq;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;
using DocumentSDK.MAUI.Native.Droid.Utils;
using Xunit;

namespace Tests
{
	[Collection("ScanbotSDK")]
	public class TempImageStorageTests
	{
		[Fact]
		public void AddImage_StoresJpegOrPng_ListsThem_AndCleanUpEmptiesTheFolder()
		{
			var storage = new TempImageStorageService(Path.Combine(Helpers.Initialize(), "temp"));
			var image = Helpers.Image(30, 20);

			var jpeg = storage.AddImage(image, new ResultOptions(ResultStorage.SDCARD, 90));
			// Adding FULL_IMAGE to SDCARD switches the format to PNG. The files are told apart by
			// their first bytes, FF D8 for JPEG and 0x89 for PNG.
			var png = storage.AddImage(image, new ResultOptions(ResultStorage.SDCARD | ResultStorage.FULL_IMAGE, 90));

			Assert.EndsWith(".jpg", jpeg.Path);
			Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(jpeg.Path)[..2]);
			Assert.EndsWith(".png", png.Path);
			Assert.Equal((byte)0x89, File.ReadAllBytes(png.Path)[0]);
			Assert.Equal(new[] { jpeg, png }, storage.GetImages());
			Assert.Equal(2, storage.Count());

			// An extension given with or without its dot must give a name ending in .tif that
			// holds exactly one dot.
			foreach (var extension in new[] { "tif", ".tif" })
			{
				var name = Path.GetFileName(storage.GetNewFileUri(extension).Path);
				Assert.EndsWith(".tif", name);
				Assert.Equal(1, name.Count(c => c == '.'));
			}

			storage.CleanUp();
			Assert.Empty(Directory.GetFileSystemEntries(storage.TempDir));
		}
	}
}
