/*
 * TIFF output settings defaulting to 200 dpi, Ccittfax4 compression and the first filter,
 * Binarized.
 */
using DocumentSDK.MAUI.Constants;

namespace DocumentSDK.MAUI.Models
{
	public class TiffOptions
	{
		public BinarizationFilter BinarizationFilter { get; set; }
		public int Dpi { get; set; } = 200;
		public TiffCompressionOptions Compression { get; set; } = TiffCompressionOptions.Ccittfax4;
	}
}
