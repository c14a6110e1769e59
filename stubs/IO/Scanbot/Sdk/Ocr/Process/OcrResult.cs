// Stand-in for the native scanner SDK: the text recognized on the pages, and the searchable PDF when
// one was asked for.
namespace IO.Scanbot.Sdk.Ocr.Process
{
	public class OcrResult
	{
		public string RecognizedText { get; internal set; }
		public Java.IO.File SandwichedPdfDocumentFile { get; internal set; }
	}
}
