// Stand-in for the native scanner SDK: the encrypting file processor. Files hold a random salt and
// IV, then the data in AES-CBC under a key derived from the password with PBKDF2.
using System.Linq;
using System.Security.Cryptography;

namespace IO.Scanbot.Sdk.Persistence.Fileio
{
	public class AESEncryptedFileIOProcessor : FileIOProcessor
	{
		public enum AESEncrypterMode
		{
			Aes128,
			Aes256
		}

		private const int SaltSize = 16;
		private readonly string password;
		private readonly int keySize;

		public AESEncryptedFileIOProcessor(string password, AESEncrypterMode mode)
		{
			this.password = password;
			keySize = mode == AESEncrypterMode.Aes128 ? 16 : 32;
		}

		public override void Write(byte[] data, Java.IO.File file)
		{
			byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
			byte[] iv = RandomNumberGenerator.GetBytes(16);
			using var aes = NewAes(salt);
			base.Write(salt.Concat(iv).Concat(aes.EncryptCbc(data, iv)).ToArray(), file);
		}

		public override byte[] Read(string path)
		{
			byte[] data = base.Read(path);
			using var aes = NewAes(data[..SaltSize]);
			return aes.DecryptCbc(data[(SaltSize + 16)..], data[SaltSize..(SaltSize + 16)]);
		}

		private Aes NewAes(byte[] salt)
		{
			var aes = Aes.Create();
			aes.Key = Rfc2898DeriveBytes.Pbkdf2(password, salt, 10000, HashAlgorithmName.SHA256, keySize);
			return aes;
		}
	}
}
