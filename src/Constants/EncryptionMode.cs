/*
 * AES key sizes for encrypted output; SBSDKEncryption defaults to AES256.
 */
namespace DocumentSDK.MAUI.Constants
{
	public enum EncryptionMode
	{
		AES128,
		AES256
	}
}
