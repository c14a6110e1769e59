/*
 * Filters a caller applies to an image, such as the example's Grayscale; SensitiveBinarization is
 * absent here.
 */
namespace DocumentSDK.MAUI.Constants
{
	public enum ImageFilter
	{
		None,
		ColorEnhanced,
		Grayscale,
		Binarized,
		ColorDocument,
		PureBinarized,
		BackgroundClean,
		BlackAndWhite,
		OtsuBinarization,
		DeepBinarization,
		EdgeHighlight,
		LowLightBinarization,
		LowLightBinarization2
	}
}
