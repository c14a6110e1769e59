/*
 * Password and AES mode for encrypted files; the mode defaults to AES256.
 */
using DocumentSDK.MAUI.Constants;

namespace DocumentSDK.MAUI.Models
{
	public class SBSDKEncryption
	{
		public string Password { get; set; }
		public EncryptionMode Mode { get; set; } = EncryptionMode.AES256;
	}
}
