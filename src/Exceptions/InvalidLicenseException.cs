/*
 * Thrown for licence-locked features, as the example catches around ApplyImageFilter; fixed
 * message.
 */
using System;

namespace BarcodeSDK.MAUI.Exceptions
{
	public class InvalidLicenseException : Exception
	{
		public InvalidLicenseException() : base("The license is not valid: this feature is locked.")
		{
		}
	}
}
