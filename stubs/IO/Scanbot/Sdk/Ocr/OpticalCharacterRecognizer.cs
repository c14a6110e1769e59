// Stand-in for the native scanner SDK: OCR handed on to Debian's tesseract program, run on the
// language data in the SDK's OCR blobs folder. Tesseract sizes the PDF pages from the images, so
// the page size is not applied.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IO.Scanbot.Sdk.Entity;
using IO.Scanbot.Sdk.Ocr.Process;
using IO.Scanbot.Sdk.Process;
using Java.Lang;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Ocr
{
	public class OpticalCharacterRecognizer : IOpticalCharacterRecognizer
	{
		private const string TesseractData = "/usr/share/tesseract-ocr";
		private readonly ScanbotSDK sdk;

		internal OpticalCharacterRecognizer(ScanbotSDK sdk, string blobsDir)
		{
			this.sdk = sdk;
			LanguageDataPath = new Java.IO.File(blobsDir);
		}

		public IList<Language> InstalledLanguages => Directory.GetFiles(LanguageDataPath.AbsolutePath, "*.traineddata").Order()
			.Select(file => Language.LanguageByBlobTag(Path.GetFileNameWithoutExtension(file))).ToList();

		public Java.IO.File LanguageDataPath { get; }

		/// <summary>
		/// Copies each language data file of the machine's tesseract into the blobs folder where it
		/// is missing.
		/// </summary>
		internal static void PrepareBlobs(string blobsDir)
		{
			var files = Directory.Exists(TesseractData) ? Directory.GetFiles(TesseractData, "*.traineddata", SearchOption.AllDirectories) : new string[0];
			foreach (var file in files.Where(file => !File.Exists(Path.Combine(blobsDir, Path.GetFileName(file)))))
			{
				File.Copy(file, Path.Combine(blobsDir, Path.GetFileName(file)));
			}
		}

		public OcrResult RecognizeTextFromUris(List<Uri> images, bool encrypt, List<Language> languages)
		{
			return Recognize(images, encrypt, languages, false);
		}

		public OcrResult RecognizeTextWithPdfFromUris(List<Uri> images, bool encrypt, PDFPageSize pageSize, List<Language> languages)
		{
			return Recognize(images, encrypt, languages, true);
		}

		/// <summary>
		/// One tesseract run over a list of the pages; with encrypt set, each image is read through
		/// the file processor into a plain temporary copy first.
		/// </summary>
		private OcrResult Recognize(List<Uri> images, bool encrypt, List<Language> languages, bool withPdf)
		{
			var output = sdk.NewTempFile("").AbsolutePath;
			var temporary = new List<string> { output + ".txt", output + ".list" };
			var pages = images.Select(uri =>
			{
				if (!encrypt)
				{
					return uri.Path;
				}
				temporary.Add(output + "." + temporary.Count);
				File.WriteAllBytes(temporary.Last(), sdk.Reader(true).Read(uri.Path));
				return temporary.Last();
			});
			try
			{
				File.WriteAllLines(output + ".list", pages.ToList());
				var start = new System.Diagnostics.ProcessStartInfo("tesseract") { RedirectStandardError = true };
				foreach (var argument in new[] { output + ".list", output, "--tessdata-dir", LanguageDataPath.AbsolutePath,
					"-l", string.Join("+", languages.Select(l => l.OcrBlobLanguageTag)), "-c", "tessedit_create_txt=1", "-c", "tessedit_create_pdf=" + (withPdf ? 1 : 0) })
				{
					start.ArgumentList.Add(argument);
				}
				using var tesseract = System.Diagnostics.Process.Start(start);
				string error = tesseract.StandardError.ReadToEnd();
				tesseract.WaitForExit();
				if (tesseract.ExitCode != 0)
				{
					throw new RuntimeException(error);
				}
				return new OcrResult { RecognizedText = File.ReadAllText(output + ".txt"), SandwichedPdfDocumentFile = withPdf ? new Java.IO.File(output + ".pdf") : null };
			}
			finally
			{
				temporary.ForEach(File.Delete);
			}
		}
	}
}
