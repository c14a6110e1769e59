// Stand-in for the native scanner SDK: the statuses of a document detection.
namespace IO.Scanbot.Sdk.Core.Contourdetector
{
	public enum DetectionStatus
	{
		Ok,
		OkBarcode,
		OkButTooSmall,
		OkButBadAngles,
		OkButBadAspectRatio,
		OkOffCenter,
		ErrorNothingDetected,
		ErrorTooDark,
		ErrorTooNoisy
	}
}
