// Stand-in for the native scanner SDK: renders a PDF from image files.
using System.Collections.Generic;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Process
{
	public interface IPDFRenderer
	{
		Java.IO.File RenderDocumentFromImages(List<Uri> images, bool encrypt, PDFPageSize pageSize);
	}
}
