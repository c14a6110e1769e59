// Stand-in for the native scanner SDK: recognizes text on image files.
using System.Collections.Generic;
using IO.Scanbot.Sdk.Entity;
using IO.Scanbot.Sdk.Ocr.Process;
using IO.Scanbot.Sdk.Process;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Ocr
{
	public interface IOpticalCharacterRecognizer
	{
		IList<Language> InstalledLanguages { get; }
		Java.IO.File LanguageDataPath { get; }
		OcrResult RecognizeTextFromUris(List<Uri> images, bool encrypt, List<Language> languages);
		OcrResult RecognizeTextWithPdfFromUris(List<Uri> images, bool encrypt, PDFPageSize pageSize, List<Language> languages);
	}
}
