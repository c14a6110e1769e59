/*
 * Checks what Initialize does with a configuration. A custom storage folder must be created, and
 * AES encryption must leave stored images undecodable as raw bytes yet loadable through the SDK. A
 * folder that cannot be made and an unknown encryption mode must each raise their own exception.
 */
using System;
using System.IO;
using Android.Graphics;
using BarcodeSDK.MAUI.Exceptions;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Models;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Configurations;
using DocumentSDK.MAUI.Native.Droid.Utils;
using Xunit;

namespace Tests
{
	[Collection("ScanbotSDK")]
	public class InitializeTests
	{
		[Fact]
		public void Initialize_MakesTheStorageFolder_AndEncryptsWhatTheSdkWrites()
		{
			// Two levels below a fresh folder, so the storage path doesn't exist yet and has to be
			// created along with its parent.
			var storage = System.IO.Path.Combine(Helpers.NewFolder(), "custom", "storage");
			Helpers.Initialize(new SBSDKConfiguration
			{
				StorageBaseDirectory = storage,
				Encryption = new SBSDKEncryption { Password = "secret", Mode = EncryptionMode.AES128 }
			});

			Assert.True(Directory.Exists(storage));
			Assert.True(ScanbotSDK.Encrypt);
			// The stored image must not decode from its raw bytes, so BitmapFactory gives null.
			// ImageUtils.Load must still read it back at its 20-pixel width.
			var uri = new TempImageStorageService(System.IO.Path.Combine(storage, "temp")).AddImage(Helpers.Image(20, 10));
			var bytes = File.ReadAllBytes(uri.Path);
			Assert.Null(BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length));
			Assert.Equal(20, ImageUtils.Load(ScanbotSDK.InternalSDK, uri).Width);
		}

		[Fact]
		public void Initialize_Fails_OnAFolderItCannotMake_AndOnAnUnsupportedEncryptionMode()
		{
			// A plain file used as a parent path, so any folder below it fails to be created.
			var file = System.IO.Path.Combine(Helpers.NewFolder(), "file");
			File.WriteAllText(file, "");
			var application = new Android.App.Application(Helpers.NewFolder());

			// A storage folder that can't be made must give ArgumentException, while mode 7 lies
			// outside the enum and must give ScanbotException.
			Assert.Throws<ArgumentException>(() => ScanbotSDK.Initialize(application, "", new SBSDKConfiguration { StorageBaseDirectory = System.IO.Path.Combine(file, "storage") }));
			Assert.Throws<ScanbotException>(() => ScanbotSDK.Initialize(application, "", new SBSDKConfiguration { Encryption = new SBSDKEncryption { Password = "secret", Mode = (EncryptionMode)7 } }));
			// The native initializer cannot make its files folder under a FilesDir that is a file.
			Assert.Throws<ScanbotException>(() => ScanbotSDK.Initialize(new Android.App.Application(file), ""));
		}
	}
}
