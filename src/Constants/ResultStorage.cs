/*
 * Bit flags, so SDCARD | FULL_IMAGE gives 3 and both can be set.
 */
using System;

namespace DocumentSDK.MAUI.Constants
{
	[Flags]
	public enum ResultStorage
	{
		SDCARD = 1,
		FULL_IMAGE = 2
	}
}
