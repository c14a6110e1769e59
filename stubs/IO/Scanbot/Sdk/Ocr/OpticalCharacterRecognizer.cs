// Stand-in for the native scanner SDK.
using System;
using System.Collections.Generic;
using IO.Scanbot.Sdk.Entity;
using IO.Scanbot.Sdk.Ocr.Process;
using IO.Scanbot.Sdk.Process;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Ocr
{
	public class OpticalCharacterRecognizer : IOpticalCharacterRecognizer
	{
		private readonly ScanbotSDK sdk;

		internal OpticalCharacterRecognizer(ScanbotSDK sdk, string blobsDir)
		{
			this.sdk = sdk;
			LanguageDataPath = new Java.IO.File(blobsDir);
		}

		public IList<Language> InstalledLanguages => throw new NotSupportedException();

		public Java.IO.File LanguageDataPath { get; }

		internal static void PrepareBlobs(string blobsDir)
		{
		}

		public OcrResult RecognizeTextFromUris(List<Uri> images, bool encrypt, List<Language> languages)
		{
			throw new NotSupportedException();
		}

		public OcrResult RecognizeTextWithPdfFromUris(List<Uri> images, bool encrypt, PDFPageSize pageSize, List<Language> languages)
		{
			throw new NotSupportedException();
		}
	}
}
