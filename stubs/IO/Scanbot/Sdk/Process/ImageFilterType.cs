// Stand-in for the native scanner SDK: the image filters.
namespace IO.Scanbot.Sdk.Process
{
	public enum ImageFilterType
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
		LowLightBinarization2,
		SensitiveBinarization
	}
}
