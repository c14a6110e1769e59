/*
 * Document detection outcomes; IsOk tests the name's "OK" prefix, so renaming a member changes
 * IsOk.
 */
namespace DocumentSDK.MAUI.Constants
{
	public enum DocumentDetectionStatus
	{
		OK,
		OK_BARCODE,
		OK_BUT_TOO_SMALL,
		OK_BUT_BAD_ANGLES,
		OK_BUT_BAD_ASPECT_RATIO,
		OK_OFF_CENTER,
		ERROR_NOTHING_DETECTED,
		ERROR_TOO_DARK,
		ERROR_TOO_NOISY
	}
}
