// Stand-in for the native scanner SDK.
using System;
using System.Collections.Generic;
using IO.Scanbot.Sdk.Tiff.Model;

namespace IO.Scanbot.Sdk.Tiff
{
	public class TIFFWriter
	{
		private readonly ScanbotSDK sdk;

		internal TIFFWriter(ScanbotSDK sdk)
		{
			this.sdk = sdk;
		}

		public bool WriteTIFFFromFiles(List<Java.IO.File> files, bool encrypt, Java.IO.File target, TIFFImageWriterParameters parameters)
		{
			throw new NotSupportedException();
		}
	}
}
