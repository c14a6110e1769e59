// Stand-in for the native scanner SDK: the page sizes of a rendered PDF.
namespace IO.Scanbot.Sdk.Process
{
	public enum PDFPageSize
	{
		A4,
		FixedA4,
		UsLetter,
		FixedUsLetter,
		Auto,
		AutoLocale,
		FromImage
	}
}
