/*
 * Bridges callers to the native Android Scanbot SDK through one static class that holds shared
 * state. Initialize must run first: it builds the native initializer from an SBSDKConfiguration
 * and stores the Encrypt flag, the logging switch, ApplicationContext and InternalSDK. The
 * licensed operations call CheckThrowLicense and, where they take image lists, CheckThrowImages
 * before delegating to native processors, renderers, the OCR recognizer or the TIFF writer. PDF
 * and OCR output is first written by the native side to a temporary file and then moved to the
 * caller's path. The Encrypt flag is passed to every native writer or recognizer call that accepts
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Util;
using BarcodeSDK.MAUI.Exceptions;
using IO.Scanbot.Sdk;
using IO.Scanbot.Sdk.Core.Contourdetector;
using IO.Scanbot.Sdk.Docprocessing;
using IO.Scanbot.Sdk.Entity;
using IO.Scanbot.Sdk.Ocr;
using IO.Scanbot.Sdk.Ocr.Process;
using IO.Scanbot.Sdk.Persistence;
using IO.Scanbot.Sdk.Persistence.Fileio;
using IO.Scanbot.Sdk.Process;
using IO.Scanbot.Sdk.Tiff.Model;
using Java.IO;
using Java.Lang;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;
using DocumentSDK.MAUI.Native.Droid.Configurations;
using DocumentSDK.MAUI.Native.Droid.Utils;
using Bitmap = Android.Graphics.Bitmap;
using Console = System.Console;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Uri = Android.Net.Uri;
using Conversion = DocumentSDK.MAUI.Native.Droid.Utils.Conversion;
using ImageFilterType = IO.Scanbot.Sdk.Process.ImageFilterType;
using ImageUtils = DocumentSDK.MAUI.Native.Droid.Utils.ImageUtils;
using PDFPageSize = DocumentSDK.MAUI.Constants.PDFPageSize;
using Debug = System.Diagnostics.Debug;

namespace DocumentSDK.MAUI.Native.Droid
{
    public static class ScanbotSDK
    {
        /// <summary>
        /// Copied from configuration.EnableLogging in Initialize; until then it is false, so
        /// DebugLog, InfoLog and ErrorLog print nothing.
        /// </summary>
        private static bool loggingEnabled = false;
        private static string LOG_TAG = "SBSDK";

        /// <summary>
        /// Stays null until Initialize finishes builder.Initialize without an exception; every
        /// property getter and operation dereferences it.
        /// </summary>
        public static IO.Scanbot.Sdk.ScanbotSDK InternalSDK;

        /// <summary>
        /// Runs once before the first member access; on API level JellyBeanMr2 or lower it loads
        /// the c++_shared library explicitly before any native call is made.
        /// </summary>
        static ScanbotSDK()
        {
            if (Build.VERSION.SdkInt <= BuildVersionCodes.JellyBeanMr2) Java.Lang.JavaSystem.LoadLibrary("c++_shared");
        }

        public static Android.Content.Context ApplicationContext { get; private set; }

        /// <summary>
        /// Each access creates a new renderer, nothing is cached.
        /// </summary>
        private static IPDFRenderer? PDFRenderer
        {
            get { return InternalSDK.CreatePdfRenderer(); }
        }

        /// <summary>
        /// Each access creates a new recognizer, so GetOcrConfigs builds two separate instances and
        /// PerformOCR builds one or two.
        /// </summary>
        private static IOpticalCharacterRecognizer? OcrRecognizer
        {
            get { return InternalSDK.CreateOcrRecognizer(); }

        }

        /**
         * Obsolete: Use overload with SBSDKConfiguration parameter instead.
         */
#pragma warning disable CS0618
        [Obsolete("Use overload with SBSDKConfiguration parameter")]
        public static void Initialize(Android.App.Application application, string licenseKey, bool loggingEnabled)
        {
            // Maps the bool onto a configuration whose other settings keep their defaults.
            Initialize(application, licenseKey, new SBSDKConfiguration() { EnableLogging = loggingEnabled });

        }

        // Returns true if encyrption was enabled for the native implementation.
        public static bool Encrypt { get; private set; }

        /// <summary>
        /// Steps run in a fixed order: logging and context first, then storage, page settings,
        /// license, encryption, detector, OCR blobs and acceleration flags on the builder, and only
        /// then builder.Initialize followed by creating InternalSDK.
        /// </summary>
        public static void Initialize(Android.App.Application application, string licenseKey, SBSDKConfiguration configuration = null)
        {
            if (configuration == null)
            {
                configuration = new SBSDKConfiguration();
            }

            ScanbotSDK.loggingEnabled = configuration.EnableLogging;

            // A null application leaves ApplicationContext at its previous value, but the builder
            // calls below still receive the null application.
            if (application != null)
            {
                ScanbotSDK.ApplicationContext = application.ApplicationContext;
            }

            DebugLog("Initializing Android Scanbot SDK...");

            var builder = new ScanbotSDKInitializer();

            // The return value of Mkdirs is ignored; existence is checked afterwards instead, so a
            // directory that already exists passes and a path that could not be created throws.
            if (!string.IsNullOrEmpty(configuration.StorageBaseDirectory))
            {
                var cacheDir = new Java.IO.File(configuration.StorageBaseDirectory);
                cacheDir.Mkdirs();
                if (!Directory.Exists(cacheDir.AbsolutePath))
                {
                    throw new ArgumentException("The specified custom storage directory could not be created: " + cacheDir.AbsolutePath);
                }

                DebugLog("Overwriting the default storage directory by: " + cacheDir.AbsolutePath);

                builder.SdkFilesDirectory(application, cacheDir);
            }

            builder.WithLogging(configuration.EnableLogging, configuration.EnableNativeLogging);

            // Stored page images take their quality and format from the configuration.
            builder.UsePageStorageSettings(new PageStorageSettings.Builder()
                .ImageQuality(configuration.StorageImageQuality)
                .ImageFormat(configuration.StorageImageFormat)
                .PreviewTargetMax(1500)
                .Build());

            // A null or empty key skips the License call entirely.
            if (!string.IsNullOrEmpty(licenseKey))
                builder.License(application, licenseKey);

            // Encrypt is only ever set to true here; a later Initialize without Encryption does
            // not reset it to false.
            if (configuration.Encryption != null)
            {
                Encrypt = true;
                var cypher = new AESEncryptedFileIOProcessor(configuration.Encryption.Password, NativeExtensions.ToNative(configuration.Encryption.Mode));
                builder.UseFileEncryption(true, cypher);
            }

            builder.ContourDetectorType(configuration.DetectorType);

            // OCR language data is placed under SBSDKLanguageData for this application, and the
            // blobs are prepared during initialization.
            builder.OcrBlobsPath(application, "SBSDKLanguageData");
            builder.PrepareOCRLanguagesBlobs(true);

            // Null acceleration and CameraX settings default to true.
            builder.AllowXnnpackAcceleration(configuration.AllowXnnpackAcceleration ?? true);
            builder.AllowGpuAcceleration(configuration.AllowGpuAcceleration ?? true);
            builder.UseCameraXRtuUi(configuration.UseCameraXRtuUi ?? true);

            // A Java RuntimeException is rethrown as ScanbotException with only its message;
            // InternalSDK is then not assigned, so it keeps its previous value, which is null on a
            // first call.
            try
            {
                builder.Initialize(application);
            }
            catch (Java.Lang.RuntimeException re)
            {
                throw new ScanbotException(re.Message);
            }

            ScanbotSDK.InternalSDK = new IO.Scanbot.Sdk.ScanbotSDK(application);
        }

        /**
         * Returns the current SDK license information.
         */
        public static IO.Scanbot.Sap.SdkLicenseInfo LicenseInfo()
        {
            // Guards against calls before Initialize, turning the null dereference into a
            // descriptive InvalidOperationException.
            if (InternalSDK == null)
            {
                throw new InvalidOperationException("Scanbot SDK has not yet been initialized. Call Initialize(...) first.");
            }
            return InternalSDK.LicenseInfo;
        }

        /**
        * Returns whether a valid license is present.
        */
        public static bool IsLicenseValid()
        {
            // CheckThrowLicense relies on this method, so licensed operations called before
            // Initialize fail here with InvalidOperationException, not InvalidLicenseException.
            if (InternalSDK == null)
            {
                throw new InvalidOperationException("Scanbot SDK has not yet been initialized. Call Initialize(...) first.");
            }
            return InternalSDK.LicenseInfo.IsValid;
        }

        /**
          * Applies the given filter on an Image.
          */
        public static Bitmap ApplyImageFilter(Bitmap image, ImageFilter filter)
        {
            // Throws InvalidLicenseException when the native license is not valid.
            CheckThrowLicense();
            DebugLog("Applying filter (" + filter.ToString() + ") on image: " + image);

            var nativeFilter = Conversion.ToNative(filter);
            return InternalSDK.ImageProcessor().ProcessBitmap(image, new FilterOperation(nativeFilter), false);
        }

        /**
          * Applies the given filter on an Image file.
          */
        public static Bitmap ApplyImageFilter(Uri imageUri, ImageFilter filter)
        {
            // The image is loaded before the license check, which happens in the Bitmap overload.
            return ApplyImageFilter(ImageUtils.Load(InternalSDK, imageUri), filter);
        }

        /**
         * Resizes the image according to the given size (maxSize).
         */
        public static Bitmap ResizeImage(Bitmap image, float maxSize, int quality = 100)
        {
            CheckThrowLicense();
            DebugLog("Resizing image '" + image + "' to maxSize: " + maxSize);

            // maxSize is truncated to an int, so 1500.9 becomes a ResizeOperation of 1500.
            return InternalSDK.ImageProcessor().ProcessBitmap(image, new ResizeOperation((int)maxSize), false);
        }

        /**
          * Returns a rotated new Bitmap.
          */
        public static Bitmap RotateImage(Bitmap image, float degrees)
        {
            CheckThrowLicense();
            DebugLog("Rotating image '" + image + "' by degrees: " + degrees);

            // Rotation goes through ImageUtils rather than the native image processor.
            return ImageUtils.RotateImage(image, degrees);
        }

        /**
          * Loads an image from an uri and returns a new rotated Image object.
          */
        public static Bitmap RotateImage(Uri imageUri, float degrees)
        {
            // As with the filter overload, loading precedes the license check.
            return RotateImage(ImageUtils.Load(InternalSDK, imageUri), degrees);
        }

        /**
         * Creates a PDF form a list of images.
         */
        public static void CreatePDF(Uri[] images, Uri pdfOutputUri, PDFPageSize pageSize)
        {
            CheckThrowLicense();

            CheckThrowImages(images);

            DebugLog("Creating PDF of " + images.Length + " images...");

            // The renderer writes a temporary file using the Encrypt flag and the converted page
            // size; only then is it moved.
            var pdfFile = PDFRenderer.RenderDocumentFromImages(images.ToList(), Encrypt, Conversion.ToNative(pageSize));

            DebugLog("Created temp PDF file: " + pdfFile);
            DebugLog("Moving temp file to target output file: " + pdfOutputUri);

            // Only the Path component of the output URI is used, so the target is treated as a
            // local file path.
            NativeExtensions.SafeMoveFile(pdfFile.AbsolutePath, new Java.IO.File(pdfOutputUri.Path).AbsolutePath);
        }

        /**
         * Creates a TIFF form a list of images.
         */
        public static bool WriteTiff(IEnumerable<Uri> images, Uri tiffOutputUri, TiffOptions options = null)
        {
            CheckThrowLicense();

            // The sequence is enumerated again just below, so it must yield the same URIs each
            // time.
            CheckThrowImages(images.ToArray());

            var files = images.Select(uri => new Java.IO.File(uri.Path)).ToList();

            var targetFile = new Java.IO.File(tiffOutputUri.Path);

            // Returns the native writer's success flag rather than throwing on a failed write.
            return InternalSDK.CreateTiffWriter().WriteTIFFFromFiles(files, Encrypt, targetFile, ToNativeOptions(options));
        }

        /// <summary>
        /// A null options object selects the native default parameters; otherwise the binarization
        /// filter, DPI and compression are converted, with an empty list of user-defined fields.
        /// </summary>
        private static TIFFImageWriterParameters ToNativeOptions(TiffOptions? options)
        {
            if (options == null)
            {
                return TIFFImageWriterParameters.DefaultParameters();
            }

            return new TIFFImageWriterParameters(
                Conversion.ToNative(options.BinarizationFilter),
                options.Dpi,
                Conversion.ToNative(options.Compression),
                new List<TIFFImageWriterUserDefinedField>());
        }

        /**
         * Detects Document/Contour on an Image.
         */
        public static DocumentDetectionResultCommon DetectDocument(Bitmap image)
        {
            CheckThrowLicense();

            DebugLog("Document/Contour detection on image: " + image);

            var result = InternalSDK.CreateContourDetector().Detect(image);

            DebugLog("SDK Detection result: " + result);

            // The conversion receives the source image alongside the raw detection result.
            return Conversion.ToForms(InternalSDK, result, image);
        }

        /// <summary>
        /// Runs without a license check; for each installed language it reports the first language
        /// tag, falling back to the OCR blob tag when the tag list is empty.
        /// </summary>
        public static OcrConfigs GetOcrConfigs()
        {
            var installedLanguages = new List<string>();
            foreach (Language language in OcrRecognizer.InstalledLanguages)
            {
                if (language.LanguageTags.Count > 0)
                {
                    installedLanguages.Add(language.LanguageTags[0]);
                }
                else
                {
                    installedLanguages.Add(language.OcrBlobLanguageTag);
                }
            }

            return new OcrConfigs()
            {
                InstalledLanguages = installedLanguages,
                LanguageDataPath = OcrRecognizer.LanguageDataPath.AbsolutePath
            };
        }

        /**
         * Performs OCR on the given images.
         */
        public static OcrResult PerformOCR(Uri[] images, string[] languages, Uri? pdfOutputFileUri = null)
        {
            CheckThrowLicense();

            CheckThrowImages(images);

            // Languages are converted before the branch; a null languages array throws
            // NullReferenceException in the foreach.
            var sdkLanguages = IsoCodesToSdkLanguages(languages);

            // With an output path, a sandwiched PDF is produced with the page size fixed to A4
            // regardless of the images, then moved to the caller's file path while the result is
            // still returned.
            if (pdfOutputFileUri != null)
            {
                OcrResult result = OcrRecognizer.RecognizeTextWithPdfFromUris(images.ToList(), Encrypt, Conversion.ToNative(PDFPageSize.FixedA4), sdkLanguages);

                var createdPdfFile = result.SandwichedPdfDocumentFile;
                DebugLog("Created temp sandwiched PDF file: " + createdPdfFile);
                DebugLog("Moving temp file to target output file: " + pdfOutputFileUri);
                NativeExtensions.SafeMoveFile(createdPdfFile.AbsolutePath, new Java.IO.File(pdfOutputFileUri.Path).AbsolutePath);
                return result;
            }
            // Without an output path, only text recognition runs and no PDF is created.
            return OcrRecognizer.RecognizeTextFromUris(images.ToList(), Encrypt, sdkLanguages);
        }

        /// <summary>
        /// Each tag is looked up in input order, so the list matches the order of the languages
        /// array, duplicates included.
        /// </summary>
        private static List<Language> IsoCodesToSdkLanguages(string[] languages)
        {
            var sdkLanguages = new List<Language>();
            foreach (string language in languages)
            {
                sdkLanguages.Add(Language.LanguageByLanguageTag(language));
            }

            return sdkLanguages;
        }

        /// <summary>
        /// Each access creates a new storage object from InternalSDK.
        /// </summary>
        public static PageFileStorage PageStorage
        {
            get { return InternalSDK.CreatePageFileStorage(); }
        }
        /// <summary>
        /// Likewise, each access creates a new page processor.
        /// </summary>
        public static PageProcessor PageProcessor
        {
            get { return InternalSDK.CreatePageProcessor(); }
        }

        #region Helpers

        private static void DebugLog(string message)
        {
            if (loggingEnabled)
            {
                Log.Debug(LOG_TAG, message);
            }
        }

        private static void InfoLog(string message)
        {
            if (loggingEnabled)
            {
                Log.Info(LOG_TAG, message);
            }
        }

        private static void ErrorLog(string message)
        {
            if (loggingEnabled)
            {
                Log.Error(LOG_TAG, message);
            }
        }

        /// <summary>
        /// Shared gate for the licensed operations; it must run before any native work.
        /// </summary>
        private static void CheckThrowLicense()
        {
            if (!IsLicenseValid())
            {
                throw new InvalidLicenseException();
            }
        }

        /// <summary>
        /// Rejects a null or empty array, then checks each path in order and throws on the first
        /// missing file; each failure is logged through ErrorLog before the ArgumentException.
        /// </summary>
        internal static void CheckThrowImages(Uri[] images)
        {
            if (images == null || images.Length == 0)
            {
                string message = "Array of images is null or empty.";
                ErrorLog(message);
                throw new ArgumentException(message);
            }

            foreach (var file in images)
            {
                if (!File.Exists(file.Path))
                {
                    string message = "Image file does not exist: " + file.Path;
                    ErrorLog(message);
                    throw new ArgumentException(message);
                }
            }
        }
        #endregion
    }
}
