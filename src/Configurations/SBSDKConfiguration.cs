/*
 * Holds the Android-side SDK settings as plain mutable values. Defaults are JPEG storage at
 * quality 80 and the ML-based contour detector. The acceleration and camera UI flags start as
 * null, so "unset" can be told apart from an explicit true or false.
 */
using System;
using IO.Scanbot.Sdk.Core.Contourdetector;
using Android.OS;
using DocumentSDK.MAUI.Models;

namespace DocumentSDK.MAUI.Native.Droid.Configurations
{
	public sealed class SBSDKConfiguration
	{
		public bool EnableLogging
		{
			get;
			set;
		}
		public string StorageBaseDirectory
		{
			get;
			set;
		}
		public IO.Scanbot.Sdk.Persistence.CameraImageFormat StorageImageFormat { 
			get; 
			set; 
		} = IO.Scanbot.Sdk.Persistence.CameraImageFormat.Jpg;
		public int StorageImageQuality
		{
			get;
			set;
		} = 80;
		public ContourDetector.Type DetectorType
		{
			get;
			set;
		} = ContourDetector.Type.MlBased;
		/// <summary>
		/// A public field, not a property, so it gets no initializer and stays null until assigned.
		/// </summary>
		public SBSDKEncryption Encryption;
		public bool? AllowXnnpackAcceleration
		{
			get;
			set;
		} = null;
		public bool? AllowGpuAcceleration
		{
			get;
			set;
		} = null;
		public bool? UseCameraXRtuUi { get; set; } = null;

		public bool EnableNativeLogging { get; set; } = false;
	}
}
