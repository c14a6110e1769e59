// Stand-in for the native scanner SDK: the SDK instance. It reads the settings that the last
// ScanbotSDKInitializer.Initialize kept and hands out the SDK's processors.
using System.IO;
using IO.Scanbot.Sap;
using IO.Scanbot.Sdk.Core.Contourdetector;
using IO.Scanbot.Sdk.Docprocessing;
using IO.Scanbot.Sdk.Ocr;
using IO.Scanbot.Sdk.Persistence;
using IO.Scanbot.Sdk.Persistence.Fileio;
using IO.Scanbot.Sdk.Process;
using IO.Scanbot.Sdk.Tiff;

namespace IO.Scanbot.Sdk
{
	public class ScanbotSDK
	{
		private readonly ScanbotSDKInitializer settings = ScanbotSDKInitializer.Current;

		public ScanbotSDK(Android.Content.Context context)
		{
		}

		public SdkLicenseInfo LicenseInfo { get; } = new SdkLicenseInfo();

		public FileIOProcessor FileIOProcessor() => settings.FileProcessor;

		public ImageProcessor ImageProcessor() => new ImageProcessor();

		public ContourDetector CreateContourDetector() => new ContourDetector();

		public IPDFRenderer CreatePdfRenderer() => new PDFRenderer(this);

		public TIFFWriter CreateTiffWriter() => new TIFFWriter(this);

		public IOpticalCharacterRecognizer CreateOcrRecognizer() => new OpticalCharacterRecognizer(this, settings.OcrBlobsDir);

		public PageFileStorage CreatePageFileStorage() => new PageFileStorage();

		public PageProcessor CreatePageProcessor() => new PageProcessor();

		/// <summary>
		/// The processor that input files are read through: the SDK's own when encrypt is set,
		/// else a plain one.
		/// </summary>
		internal FileIOProcessor Reader(bool encrypt) => encrypt ? settings.FileProcessor : new FileIOProcessor();

		/// <summary>
		/// A new file name in the SDK's files folder.
		/// </summary>
		internal Java.IO.File NewTempFile(string extension)
		{
			return new Java.IO.File(Path.Combine(settings.FilesDir, Java.Util.UUID.RandomUUID() + extension));
		}
	}
}
