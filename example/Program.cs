// Starts the library as an app would: Initialize, the licence state, one image stored in the temp
// storage, then one guarded job. Usage: dotnet run --project example -- IMAGE [LICENSE_KEY]
using System;
using System.IO;
using BarcodeSDK.MAUI.Exceptions;
using DocumentSDK.MAUI.Constants;
using DocumentSDK.MAUI.Native.Droid;
using DocumentSDK.MAUI.Native.Droid.Configurations;
using DocumentSDK.MAUI.Native.Droid.Utils;

var folder = Path.Combine(Path.GetTempPath(), "sbsdk-example");
var application = new Android.App.Application(folder);
ScanbotSDK.Initialize(application, args.Length > 1 ? args[1] : "", new SBSDKConfiguration { EnableLogging = true });
Console.WriteLine("License valid: " + ScanbotSDK.IsLicenseValid());

var image = ImageUtils.Load(ScanbotSDK.InternalSDK, Path.GetFullPath(args[0]));
var storage = new TempImageStorageService(Path.Combine(folder, "temp"));
Console.WriteLine("Stored: " + storage.AddImage(image) + " (" + storage.Count() + " image)");

try
{
	ScanbotSDK.ApplyImageFilter(image, ImageFilter.Grayscale);
}
catch (InvalidLicenseException e)
{
	Console.WriteLine("ApplyImageFilter: " + e.GetType().Name + ": " + e.Message);
}
