/*
 * Compression schemes for TIFF output; TiffOptions defaults to Ccittfax4.
 */
namespace DocumentSDK.MAUI.Constants
{
	public enum TiffCompressionOptions
	{
		None,
		Ccittrle,
		Ccittfax3,
		CcittT4,
		Ccittfax4,
		CcittT6,
		Lzw,
		Packbits,
		Ccittrlew,
		Deflate,
		AdobeDeflate
	}
}
