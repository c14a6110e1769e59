// Stand-in for the native scanner SDK: the initializer. It keeps the settings that the SDK instance
// reads; logging, page storage, acceleration, the camera UI and the detector type belong to the
// native engine and are taken and ignored here.
using System.IO;
using Android.Content;
using IO.Scanbot.Sdk.Core.Contourdetector;
using IO.Scanbot.Sdk.Ocr;
using IO.Scanbot.Sdk.Persistence;
using IO.Scanbot.Sdk.Persistence.Fileio;
using Java.Lang;

namespace IO.Scanbot.Sdk
{
	public class ScanbotSDKInitializer
	{
		internal static ScanbotSDKInitializer Current;

		private Java.IO.File filesDirectory;
		private string ocrBlobsPath = "ocr";
		private bool prepareOcrBlobs;

		internal string FilesDir;
		internal string OcrBlobsDir;
		internal FileIOProcessor FileProcessor = new FileIOProcessor();

		public void SdkFilesDirectory(Context context, Java.IO.File directory) => filesDirectory = directory;

		public void WithLogging(bool enabled, bool nativeLoggingEnabled)
		{
		}

		public void UsePageStorageSettings(PageStorageSettings settings)
		{
		}

		/// <summary>
		/// No key is checked here: SdkLicenseInfo is never valid.
		/// </summary>
		public void License(Context context, string licenseKey)
		{
		}

		public void UseFileEncryption(bool enabled, AESEncryptedFileIOProcessor processor)
		{
			FileProcessor = enabled ? processor : new FileIOProcessor();
		}

		public void ContourDetectorType(ContourDetector.Type type)
		{
		}

		public void OcrBlobsPath(Context context, string path) => ocrBlobsPath = path;

		public void PrepareOCRLanguagesBlobs(bool prepare) => prepareOcrBlobs = prepare;

		public void AllowXnnpackAcceleration(bool allow)
		{
		}

		public void AllowGpuAcceleration(bool allow)
		{
		}

		public void UseCameraXRtuUi(bool use)
		{
		}

		/// <summary>
		/// Makes the files folder, the given one or one under the FilesDir, and the OCR blobs folder
		/// in it; a folder that can't be made raises RuntimeException.
		/// </summary>
		public void Initialize(Context context)
		{
			FilesDir = filesDirectory?.AbsolutePath ?? Path.Combine(context.FilesDir.AbsolutePath, "scanbot-sdk");
			OcrBlobsDir = Path.Combine(FilesDir, ocrBlobsPath);
			try
			{
				Directory.CreateDirectory(OcrBlobsDir);
				if (prepareOcrBlobs)
				{
					OpticalCharacterRecognizer.PrepareBlobs(OcrBlobsDir);
				}
			}
			catch (IOException e)
			{
				throw new RuntimeException(e.Message);
			}
			Current = this;
		}
	}
}
