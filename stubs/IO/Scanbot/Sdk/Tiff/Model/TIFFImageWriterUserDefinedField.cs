// Stand-in for the native scanner SDK: a user-defined TIFF field; this library writes none.
namespace IO.Scanbot.Sdk.Tiff.Model
{
	public class TIFFImageWriterUserDefinedField
	{
	}
}
