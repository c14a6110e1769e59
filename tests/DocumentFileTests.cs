/*
 * Exercises the PDF and TIFF file paths of the Android wrapper. Each test initializes the SDK on a
 * fresh folder, saves white PNGs there, runs CheckThrowImages, then renders or writes through
 * InternalSDK and reads the result back. PDFs are scanned as text with regular expressions, and
 * TIFFs are opened with LibTiff to read each page's tags. The wrapper's private TIFF option
 * conversion is reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using BitMiracle.LibTiff.Classic;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Utils;
using IO.Scanbot.Sdk.Process;
using IO.Scanbot.Sdk.Tiff.Model;
using Xunit;
using PDFPageSize = DocumentSDK.MAUI.Constants.PDFPageSize;
using Uri = Android.Net.Uri;

namespace Tests
{
	/// <summary>
	/// CreatePDF and WriteTiff, begun behind the licence check: the calls that each makes after it.
	/// </summary>
	[Collection("ScanbotSDK")]
	public class DocumentFileTests
	{
		/// <summary>
		/// Finds the private static ToNativeOptions by name. After a rename GetMethod gives null,
		/// and Invoke then throws NullReferenceException instead of the build failing. The TIFF
		/// test passes null here and expects the 200 dpi CCITT fax 4 defaults back.
		/// </summary>
		private static TIFFImageWriterParameters ToNativeOptions(TiffOptions options)
		{
			var method = typeof(ScanbotSDK).GetMethod("ToNativeOptions", BindingFlags.NonPublic | BindingFlags.Static);
			return (TIFFImageWriterParameters)method.Invoke(null, new object[] { options });
		}

		[Fact]
		public void CreatePDF_RendersAPagePerImage_SizedByThePageSizeRule()
		{
			var folder = Helpers.Initialize();
			var images = new[] { Helpers.Image(100, 200), Helpers.Image(400, 300) }.Select(image => Helpers.SavePng(image, folder)).ToArray();

			// Expected MediaBox sizes in points for a 100x200 portrait and a 400x300 landscape
			// image. A4 is turned for the landscape page, the fixed letter size is never turned,
			// Auto gives A4 to the first page and a turned letter page to the second, and
			// FromImage uses the pixel sizes as points.
			foreach (var (pageSize, mediaBoxes) in new[]
			{
				(PDFPageSize.A4, new[] { "595 842", "842 595" }),
				(PDFPageSize.FixedUsLetter, new[] { "612 792", "612 792" }),
				(PDFPageSize.Auto, new[] { "595 842", "792 612" }),
				(PDFPageSize.FromImage, new[] { "100 200", "400 300" }),
			})
			{
				// Each page size writes its own file, named after the enum value, so the four runs
				// don't overwrite each other.
				var output = Uri.FromFile(new Java.IO.File(Path.Combine(folder, pageSize + ".pdf")));
				ScanbotSDK.CheckThrowImages(images);
				var pdfFile = ScanbotSDK.InternalSDK.CreatePdfRenderer().RenderDocumentFromImages(images.ToList(), ScanbotSDK.Encrypt, Conversion.ToNative(pageSize));
				// Moves the rendered file from the SDK's folder to the output path, the same step
				// the public method takes.
				NativeExtensions.SafeMoveFile(pdfFile.AbsolutePath, new Java.IO.File(output.Path).AbsolutePath);

				// Latin-1 maps every byte to one character, so binary streams don't break the text
				// scan. The \b stops /Type /Pages from counting as a page, and the MediaBox sizes
				// are collected in file order.
				var pdf = File.ReadAllText(output.Path, Encoding.Latin1);
				Assert.Equal(2, Regex.Matches(pdf, @"/Type /Page\b").Count);
				Assert.Equal(mediaBoxes, Regex.Matches(pdf, @"/MediaBox \[0 0 (\d+ \d+)\]").Select(m => m.Groups[1].Value));
			}
		}

		[Fact]
		public void WriteTiff_WritesAPagePerImage_WithTheOptionsOrTheDefaults_AndFailsOnCcittInRgb()
		{
			var folder = Helpers.Initialize();
			var images = new[] { Helpers.Image(100, 200), Helpers.Image(300, 100) }.Select(image => Helpers.SavePng(image, folder)).ToArray();
			var files = images.Select(uri => new Java.IO.File(uri.Path)).ToList();
			var writer = ScanbotSDK.InternalSDK.CreateTiffWriter();

			// Each case gives the parameters followed by the bits per sample, dpi and compression
			// that must be read back. Otsu with LZW at 300 dpi gives 1-bit pages, null options
			// give 200 dpi with CCITT fax 4, and no filter with Deflate gives 8-bit pages.
			foreach (var (parameters, bits, dpi, compression) in new[]
			{
				(ToNativeOptions(new TiffOptions { BinarizationFilter = BinarizationFilter.OtsuBinarization, Dpi = 300, Compression = TiffCompressionOptions.Lzw }), 1, 300, Compression.LZW),
				(ToNativeOptions(null), 1, 200, Compression.CCITTFAX4),
				(new TIFFImageWriterParameters(ImageFilterType.None, 150, TIFFImageWriterCompressionOptions.CompressionDeflate, new()), 8, 150, Compression.DEFLATE),
			})
			{
				// A new GUID name for each case keeps the three outputs apart.
				var target = new Java.IO.File(Path.Combine(folder, Guid.NewGuid() + ".tiff"));
				ScanbotSDK.CheckThrowImages(images);
				Assert.True(writer.WriteTIFFFromFiles(files, ScanbotSDK.Encrypt, target, parameters));

				using var tiff = Tiff.Open(target.AbsolutePath, "r");
				Assert.Equal(2, tiff.NumberOfDirectories());
				// Directory 0 holds the 100-pixel-wide image and directory 1 the 300-pixel-wide
				// one, so pages follow input order.
				for (short page = 0; page < 2; page++)
				{
					tiff.SetDirectory(page);
					Assert.Equal(page == 0 ? 100 : 300, tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
					Assert.Equal(bits, tiff.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt());
					Assert.Equal(dpi, tiff.GetField(TiffTag.XRESOLUTION)[0].ToFloat());
					Assert.Equal(compression, (Compression)tiff.GetField(TiffTag.COMPRESSION)[0].ToInt());
				}
			}

			// T6 with no filter asks for CCITT fax 4 on 8-bit RGB rows. The test expects the
			// writer to report false and to leave no file at the target.
			var rgbFax = new Java.IO.File(Path.Combine(folder, "fax.tiff"));
			Assert.False(writer.WriteTIFFFromFiles(files, false, rgbFax, new TIFFImageWriterParameters(ImageFilterType.None, 200, TIFFImageWriterCompressionOptions.CompressionCcittT6, new())));
			Assert.False(File.Exists(rgbFax.AbsolutePath));
		}

		[Fact]
		public void CheckThrowImages_RejectsAnEmptyArrayAndAMissingFile()
		{
			// An empty array and a path that names no file must both give ArgumentException.
			Assert.Throws<ArgumentException>(() => ScanbotSDK.CheckThrowImages(new Uri[0]));
			Assert.Throws<ArgumentException>(() => ScanbotSDK.CheckThrowImages(new[] { Uri.Parse("/no/such/image.png") }));
		}
	}
}
