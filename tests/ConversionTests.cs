/*
 * Checks that the Conversion mappings between the shared enums and the native SDK enums go by
 * name, using a reflective helper so that no value needs its own line. Each shared value must
 * convert to the native value of the same name, with a prefix where the native names carry one. A
 * cast to 99 is out of range and must throw. Detection statuses are matched by comparing names
 * after casing and underscores are evened out.
 */
using System;
using System.Linq;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Native.Droid.Utils;
using IO.Scanbot.Sdk.Core.Contourdetector;
using IO.Scanbot.Sdk.Process;
using IO.Scanbot.Sdk.Tiff.Model;
using Xunit;
using PDFPageSize = DocumentSDK.MAUI.Constants.PDFPageSize;

namespace Tests
{
	public class ConversionTests
	{
		/// <summary>
		/// Builds the expected native value by parsing nativePrefix plus the shared name, so a
		/// shared Lzw with the prefix Compression must give CompressionLzw. A shared name with no
		/// native match makes Enum.Parse throw and fails the test. The values are compared rather
		/// than the names, so a native name that shares its value with another (CompressionCcittT4
		/// and CompressionCcittfax3 are both 3) passes with either one.
		/// </summary>
		private static void AssertMapsByName<TShared, TNative>(Func<TShared, TNative> toNative, string nativePrefix = "")
			where TShared : struct, Enum where TNative : struct, Enum
		{
			foreach (var value in Enum.GetValues<TShared>())
			{
				Assert.Equal(Enum.Parse<TNative>(nativePrefix + value), toNative(value));
			}
		}

		[Fact]
		public void ToNative_MapsEachValueToTheNativeOneOfTheSameName_AndThrowsOnOthers()
		{
			AssertMapsByName<BinarizationFilter, ImageFilterType>(Conversion.ToNative);
			AssertMapsByName<ImageFilter, ImageFilterType>(Conversion.ToNative);
			AssertMapsByName<PDFPageSize, IO.Scanbot.Sdk.Process.PDFPageSize>(Conversion.ToNative);
			AssertMapsByName<TiffCompressionOptions, TIFFImageWriterCompressionOptions>(Conversion.ToNative, "Compression");

			// Assert.Throws matches the exact type and fails on a derived one. So the binarization
			// filter must throw a bare Exception, while the other three must throw
			// ArgumentException itself.
			Assert.Throws<Exception>(() => Conversion.ToNative((BinarizationFilter)99));
			Assert.Throws<ArgumentException>(() => Conversion.ToNative((ImageFilter)99));
			Assert.Throws<ArgumentException>(() => Conversion.ToNative((PDFPageSize)99));
			Assert.Throws<ArgumentException>(() => Conversion.ToNative((TiffCompressionOptions)99));
		}

		[Fact]
		public void ToForms_MapsEveryDetectionStatus_AndThrowsOnOthers()
		{
			// Both sequences follow the native declaration order, so each native status must
			// convert to the shared status in the same position. A native name such as Abc matches
			// a shared ABC or A_BC.
			Assert.Equal(
				Enum.GetNames<DetectionStatus>().Select(n => n.ToUpperInvariant()),
				Enum.GetValues<DetectionStatus>().Select(s => Conversion.ToForms(s).ToString().Replace("_", "")));
			Assert.Throws<ArgumentException>(() => Conversion.ToForms((DetectionStatus)99));
		}
	}
}
