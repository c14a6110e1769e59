// Stand-in for the native scanner SDK: how a TIFF is written.
using System.Collections.Generic;
using IO.Scanbot.Sdk.Process;

namespace IO.Scanbot.Sdk.Tiff.Model
{
	public class TIFFImageWriterParameters
	{
		public ImageFilterType BinarizationFilter { get; }
		public int Dpi { get; }
		public TIFFImageWriterCompressionOptions Compression { get; }
		public List<TIFFImageWriterUserDefinedField> UserDefinedFields { get; }

		public TIFFImageWriterParameters(ImageFilterType binarizationFilter, int dpi, TIFFImageWriterCompressionOptions compression, List<TIFFImageWriterUserDefinedField> userDefinedFields)
		{
			BinarizationFilter = binarizationFilter;
			Dpi = dpi;
			Compression = compression;
			UserDefinedFields = userDefinedFields;
		}

		public static TIFFImageWriterParameters DefaultParameters()
		{
			return new TIFFImageWriterParameters(ImageFilterType.Binarized, 200, TIFFImageWriterCompressionOptions.CompressionCcittfax4, new List<TIFFImageWriterUserDefinedField>());
		}
	}
}
