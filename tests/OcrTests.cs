/*
 * Checks the OCR side of the wrapper. GetOcrConfigs must report the language data folder and the
 * languages found in it. The recognition steps that PerformOCR runs must read rendered words in
 * page order and produce a searchable PDF, which is then moved to the requested path.
 */
using System.IO;
using System.Linq;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Utils;
using IO.Scanbot.Sdk.Entity;
using SkiaSharp;
using Xunit;
using PDFPageSize = DocumentSDK.MAUI.Constants.PDFPageSize;
using Uri = Android.Net.Uri;

namespace Tests
{
	[Collection("ScanbotSDK")]
	public class OcrTests
	{
		[Fact]
		public void GetOcrConfigs_ListsEachLanguageInTheDataFolder_ByLanguageTagOrElseBlobTag()
		{
			Helpers.Initialize();
			// The first call only supplies the data folder. An empty frk.traineddata dropped into
			// it must be listed as frk, while eng.traineddata must be listed by its language tag
			// en.
			var dataPath = ScanbotSDK.GetOcrConfigs().LanguageDataPath;
			File.WriteAllText(Path.Combine(dataPath, "frk.traineddata"), "");

			var configs = ScanbotSDK.GetOcrConfigs();

			Assert.True(File.Exists(Path.Combine(configs.LanguageDataPath, "eng.traineddata")));
			Assert.Contains("en", configs.InstalledLanguages);
			Assert.Contains("frk", configs.InstalledLanguages);
		}

		/// <summary>
		/// Begun behind the licence check: the calls that PerformOCR makes after it.
		/// </summary>
		[Fact]
		public void PerformOCR_ReadsTheWordsInPageOrder_AndMovesTheSearchablePdf()
		{
			var folder = Helpers.Initialize();
			// Each page is a 600x200 white image with one word in 96-point black text at (40,
			// 130). The order of the words in the output shows which page was read first.
			var images = new[] { "Hello", "World" }.Select(word => Helpers.SavePng(Helpers.Image(600, 200, c =>
				c.DrawText(word, 40, 130, new SKFont(SKTypeface.Default, 96), new SKPaint { Color = SKColors.Black })), folder)).ToArray();
			var pdf = Uri.FromFile(new Java.IO.File(Path.Combine(folder, "ocr.pdf")));

			ScanbotSDK.CheckThrowImages(images);
			// Turns each language tag into the SDK's Language object before recognition.
			var languages = new[] { "en" }.Select(Language.LanguageByLanguageTag).ToList();
			var recognizer = ScanbotSDK.InternalSDK.CreateOcrRecognizer();
			var text = recognizer.RecognizeTextFromUris(images.ToList(), ScanbotSDK.Encrypt, languages).RecognizedText;
			// A second pass over the same pages, this time also rendering a text-layer PDF at
			// fixed A4.
			var result = recognizer.RecognizeTextWithPdfFromUris(images.ToList(), ScanbotSDK.Encrypt, Conversion.ToNative(PDFPageSize.FixedA4), languages);
			NativeExtensions.SafeMoveFile(result.SandwichedPdfDocumentFile.AbsolutePath, new Java.IO.File(pdf.Path).AbsolutePath);

			// (?s) lets .* cross line breaks, so the two words may fall on different lines or
			// pages.
			Assert.Matches("(?s)Hello.*World", text);
			Assert.Matches("(?s)Hello.*World", result.RecognizedText);
			Assert.StartsWith("%PDF", File.ReadAllText(pdf.Path));
			// After the move, the sandwiched PDF must be gone from where the SDK wrote it.
			Assert.False(File.Exists(result.SandwichedPdfDocumentFile.AbsolutePath));
		}
	}
}
