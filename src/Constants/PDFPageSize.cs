/*
 * Page sizes that a generated PDF can be given.
 */
namespace DocumentSDK.MAUI.Constants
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
