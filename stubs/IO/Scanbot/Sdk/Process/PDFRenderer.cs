// Stand-in for the native scanner SDK.
using System;
using System.Collections.Generic;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Process
{
	public class PDFRenderer : IPDFRenderer
	{
		private readonly ScanbotSDK sdk;

		internal PDFRenderer(ScanbotSDK sdk)
		{
			this.sdk = sdk;
		}

		public Java.IO.File RenderDocumentFromImages(List<Uri> images, bool encrypt, PDFPageSize pageSize)
		{
			throw new NotSupportedException();
		}
	}
}
