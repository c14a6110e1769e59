/*
 * Holds small Android-side helpers. One converts an Android RectF to the shared model as left,
 * top, width and height. Another moves a file, falling back to copy-then-delete when the move is
 * refused. The last maps the shared encryption mode to the native AES mode and throws on anything
 * else.
 */
using System;
using System.IO;
using Android.Graphics;
using BarcodeSDK.MAUI.Exceptions;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;
using IO.Scanbot.Sdk.Persistence.Fileio;

namespace DocumentSDK.MAUI.Native.Droid.Utils
{
    public static class NativeExtensions
	{
		public static DocumentSDK.MAUI.Models.RectF ToCommon(this Android.Graphics.RectF rect)
		{
			return new DocumentSDK.MAUI.Models.RectF(rect.Left, rect.Top, rect.Width(), rect.Height());
		}

		public static void SafeMoveFile(string sourceFileName, string destinationFileName)
		{
			try
			{
				File.Move(sourceFileName, destinationFileName);
			}
			catch (UnauthorizedAccessException)
			{
				// The fallback reads the whole source into memory. WriteAllBytes overwrites any
				// existing destination, and the source is deleted only after the write succeeds.
				byte[] bytes = File.ReadAllBytes(sourceFileName);
				File.WriteAllBytes(destinationFileName, bytes);
				File.Delete(sourceFileName);

			}
		}

		public static AESEncryptedFileIOProcessor.AESEncrypterMode ToNative(this EncryptionMode mode)
		{
			if (mode == EncryptionMode.AES128)
			{
				return AESEncryptedFileIOProcessor.AESEncrypterMode.Aes128;
			}
			else if (mode == EncryptionMode.AES256)
			{
				return AESEncryptedFileIOProcessor.AESEncrypterMode.Aes256;
			}
			else
			{
				// Only AES128 and AES256 are mapped, and any other value ends up here.
				throw new ScanbotException("Unsupported encryption mode: " + mode);
			}
		}
	}
}
