/*
 * Translates between the shared MAUI enums and models and their Android SDK counterparts. Each
 * switch or if-chain maps one value to one value and throws when it meets a value it does not
 * list. The detection converter builds a result from a native detection. It fills in the polygon,
 * and the cropped image when one is given, only when the mapped status passes IsOk and the polygon
 * has points.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using IO.Scanbot.Sdk.Core.Contourdetector;
using IO.Scanbot.Sdk.Process;
using IO.Scanbot.Sdk.Tiff.Model;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;

namespace DocumentSDK.MAUI.Native.Droid.Utils
{
	public class Conversion
	{
		/// <summary>
		/// Covers only the binarization subset of filters, such as Binarized to
		/// ImageFilterType.Binarized.
		/// </summary>
		public static ImageFilterType ToNative(DocumentSDK.MAUI.Constants.BinarizationFilter filter)
		{
			switch (filter)
			{
				case DocumentSDK.MAUI.Constants.BinarizationFilter.Binarized:
					return ImageFilterType.Binarized;
				case DocumentSDK.MAUI.Constants.BinarizationFilter.PureBinarized:
					return ImageFilterType.PureBinarized;
				case DocumentSDK.MAUI.Constants.BinarizationFilter.OtsuBinarization:
					return ImageFilterType.OtsuBinarization;
				case DocumentSDK.MAUI.Constants.BinarizationFilter.DeepBinarization:
                    return ImageFilterType.DeepBinarization;
				case DocumentSDK.MAUI.Constants.BinarizationFilter.LowLightBinarization:
					return ImageFilterType.LowLightBinarization;
				case DocumentSDK.MAUI.Constants.BinarizationFilter.LowLightBinarization2:
					return ImageFilterType.LowLightBinarization2;
				case DocumentSDK.MAUI.Constants.BinarizationFilter.SensitiveBinarization:
					return ImageFilterType.SensitiveBinarization;
				default:
					// Unlike the other converters here, this throws a plain Exception instead of
					// an ArgumentException.
					throw new Exception("Invalid Binarization filter type");
			}
		}

		/// <summary>
		/// Each TIFF compression name maps to the native constant with the same name prefixed by
		/// Compression, for example Lzw to CompressionLzw.
		/// </summary>
		public static TIFFImageWriterCompressionOptions ToNative(TiffCompressionOptions compression)
		{
			switch (compression)
			{
				case TiffCompressionOptions.AdobeDeflate:
					return TIFFImageWriterCompressionOptions.CompressionAdobeDeflate;
				case TiffCompressionOptions.Ccittfax3:
					return TIFFImageWriterCompressionOptions.CompressionCcittfax3;
				case TiffCompressionOptions.Ccittfax4:
					return TIFFImageWriterCompressionOptions.CompressionCcittfax4;
				case TiffCompressionOptions.Ccittrle:
					return TIFFImageWriterCompressionOptions.CompressionCcittrle;
				case TiffCompressionOptions.Ccittrlew:
					return TIFFImageWriterCompressionOptions.CompressionCcittrlew;
				case TiffCompressionOptions.CcittT4:
					return TIFFImageWriterCompressionOptions.CompressionCcittT4;
				case TiffCompressionOptions.CcittT6:
					return TIFFImageWriterCompressionOptions.CompressionCcittT6;
				case TiffCompressionOptions.Deflate:
					return TIFFImageWriterCompressionOptions.CompressionDeflate;
				case TiffCompressionOptions.Lzw:
					return TIFFImageWriterCompressionOptions.CompressionLzw;
				case TiffCompressionOptions.Packbits:
					return TIFFImageWriterCompressionOptions.CompressionPackbits;
				case TiffCompressionOptions.None:
					return TIFFImageWriterCompressionOptions.CompressionNone;
				default:
					throw new ArgumentException(compression + " is unsupported on this platform.");
			}
		}


		/// <summary>
		/// Maps the general filter enum one to one by name. Any value not listed here, including
		/// values added to the shared enum later, throws ArgumentException.
		/// </summary>
		public static ImageFilterType ToNative(ImageFilter filter)
		{
			switch (filter)
			{
				case ImageFilter.None:
					return ImageFilterType.None;
				case ImageFilter.ColorEnhanced:
					return ImageFilterType.ColorEnhanced;
				case ImageFilter.Grayscale:
					return ImageFilterType.Grayscale;
				case ImageFilter.Binarized:
					return ImageFilterType.Binarized;
				case ImageFilter.ColorDocument:
					return ImageFilterType.ColorDocument;
				case ImageFilter.PureBinarized:
					return ImageFilterType.PureBinarized;
				case ImageFilter.BackgroundClean:
					return ImageFilterType.BackgroundClean;
				case ImageFilter.BlackAndWhite:
					return ImageFilterType.BlackAndWhite;
				case ImageFilter.OtsuBinarization:
					return ImageFilterType.OtsuBinarization;
				case ImageFilter.DeepBinarization:
					return ImageFilterType.DeepBinarization;
				case ImageFilter.EdgeHighlight:
					return ImageFilterType.EdgeHighlight;
				case ImageFilter.LowLightBinarization:
					return ImageFilterType.LowLightBinarization;
				case ImageFilter.LowLightBinarization2:
					return ImageFilterType.LowLightBinarization2;
			default:
					throw new ArgumentException(filter + " is unsupported on this platform.");
			}
		}

		/// <summary>
		/// For example, FixedUsLetter maps to the native FixedUsLetter, and unlisted sizes throw
		/// ArgumentException.
		/// </summary>
		public static IO.Scanbot.Sdk.Process.PDFPageSize ToNative(DocumentSDK.MAUI.Constants.PDFPageSize size)
		{
			switch (size)
			{
				case DocumentSDK.MAUI.Constants.PDFPageSize.A4:
						return IO.Scanbot.Sdk.Process.PDFPageSize.A4;
				case DocumentSDK.MAUI.Constants.PDFPageSize.FixedA4:
                    return IO.Scanbot.Sdk.Process.PDFPageSize.FixedA4;
                case DocumentSDK.MAUI.Constants.PDFPageSize.UsLetter:
                    return IO.Scanbot.Sdk.Process.PDFPageSize.UsLetter;
				case DocumentSDK.MAUI.Constants.PDFPageSize.FixedUsLetter:
					return IO.Scanbot.Sdk.Process.PDFPageSize.FixedUsLetter;
				case DocumentSDK.MAUI.Constants.PDFPageSize.Auto:
                    return IO.Scanbot.Sdk.Process.PDFPageSize.Auto;
				case DocumentSDK.MAUI.Constants.PDFPageSize.AutoLocale:
					return IO.Scanbot.Sdk.Process.PDFPageSize.AutoLocale;
				case DocumentSDK.MAUI.Constants.PDFPageSize.FromImage:
					return IO.Scanbot.Sdk.Process.PDFPageSize.FromImage;
			default:
					throw new ArgumentException(size + " is unsupported on this platform.");
			}
		}

		/// <summary>
		/// The SDK instance is used only for cropping, and only when both an image and a usable
		/// polygon are present. Without an image, the result carries just the status and the
		/// polygon points.
		/// </summary>
		public static DocumentDetectionResultCommon ToForms(IO.Scanbot.Sdk.ScanbotSDK scanbotSDK, DetectionResult nativeResult, Bitmap? image = null)
		{
			var result = new DocumentDetectionResultCommon();

			// The status is mapped first because the polygon and crop branch depends on it. A
			// native status this class does not map throws here, before anything else is built.
			result.Status = ToForms(nativeResult.Status);

			IList<Android.Graphics.PointF> polygon = nativeResult.PolygonF;

			// A null or empty polygon, or a status that fails IsOk, leaves Image unset and Polygon
			// untouched.
			if (polygon != null && polygon.Count > 0 && result.Status.IsOk())
			{

				if (image != null) {
					// The crop uses the same polygon that is copied below, so the image and the
					// reported points describe one region.
					result.Image = scanbotSDK.ImageProcessor().ProcessBitmap(image, new CropOperation(polygon), false);
				}

				// The points are copied unchanged into the shared PointF type in their native
				// order, with no scaling or reordering.
				foreach (Android.Graphics.PointF p in polygon)
				{
					result.Polygon.Add(new DocumentSDK.MAUI.Models.PointF(p.X, p.Y));
				}
			}

			return result;
		}

		/// <summary>
		/// Translates by equality tests in sequence. For example, DetectionStatus.OkOffCenter falls
		/// through six tests and returns OK_OFF_CENTER.
		/// </summary>
		public static DocumentDetectionStatus ToForms(DetectionStatus status)
		{
			if (status == DetectionStatus.Ok)
			{
				return DocumentDetectionStatus.OK;
			}
			else if (status == DetectionStatus.OkBarcode)
			{
				return DocumentDetectionStatus.OK_BARCODE;
			}
			else if (status == DetectionStatus.OkButTooSmall)
			{
				return DocumentDetectionStatus.OK_BUT_TOO_SMALL;
			}
			else if (status == DetectionStatus.OkButBadAngles)
			{
				return DocumentDetectionStatus.OK_BUT_BAD_ANGLES;
			}
			else if (status == DetectionStatus.OkButBadAspectRatio)
			{
				return DocumentDetectionStatus.OK_BUT_BAD_ASPECT_RATIO;
			}
			else if (status == DetectionStatus.OkOffCenter)
			{
				return DocumentDetectionStatus.OK_OFF_CENTER;
			}
			else if (status == DetectionStatus.ErrorNothingDetected)
			{
				return DocumentDetectionStatus.ERROR_NOTHING_DETECTED;
			}
			else if (status == DetectionStatus.ErrorTooDark)
			{
				return DocumentDetectionStatus.ERROR_TOO_DARK;
			}
			else if (status == DetectionStatus.ErrorTooNoisy)
			{
				return DocumentDetectionStatus.ERROR_TOO_NOISY;
			}
			

			// Reached for any native status not matched above.
			throw new ArgumentException(status + " is unsupported on this platform.");
		}
	}
}
