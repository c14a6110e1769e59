// Stand-in for the native scanner SDK: the TIFF compressions, each valued with its TIFF tag code, so
// that the T4 and T6 names stand for CCITT fax 3 and fax 4.
namespace IO.Scanbot.Sdk.Tiff.Model
{
	public enum TIFFImageWriterCompressionOptions
	{
		CompressionNone = 1,
		CompressionCcittrle = 2,
		CompressionCcittfax3 = 3,
		CompressionCcittT4 = 3,
		CompressionCcittfax4 = 4,
		CompressionCcittT6 = 4,
		CompressionLzw = 5,
		CompressionAdobeDeflate = 8,
		CompressionCcittrlew = 32771,
		CompressionPackbits = 32773,
		CompressionDeflate = 32946
	}
}
