/*
 * Lists the binarization filters; TiffOptions holds one of them.
 */
namespace DocumentSDK.MAUI.Constants
{
	public enum BinarizationFilter
	{
		Binarized,
		PureBinarized,
		OtsuBinarization,
		DeepBinarization,
		LowLightBinarization,
		LowLightBinarization2,
		SensitiveBinarization
	}
}
