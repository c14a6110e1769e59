// Stand-in for the native scanner SDK: renders a PDF on SkiaSharp's PDF document, one page per
// image, the image scaled to fit and centred.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.Graphics;
using SkiaSharp;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Process
{
	public class PDFRenderer : IPDFRenderer
	{
		private static readonly SKSize A4 = new SKSize(595, 842), UsLetter = new SKSize(612, 792);
		private readonly ScanbotSDK sdk;

		internal PDFRenderer(ScanbotSDK sdk)
		{
			this.sdk = sdk;
		}

		/// <summary>
		/// Writes a new temporary file in the SDK's files folder and returns it.
		/// </summary>
		public Java.IO.File RenderDocumentFromImages(List<Uri> images, bool encrypt, PDFPageSize pageSize)
		{
			var file = sdk.NewTempFile(".pdf");
			using (var stream = File.Create(file.AbsolutePath))
			using (var document = SKDocument.CreatePdf(stream))
			{
				foreach (var uri in images)
				{
					var image = sdk.Reader(encrypt).ReadImage(uri, new BitmapFactory.Options()).Native;
					var page = PageSize(pageSize, image.Width, image.Height);
					float scale = Math.Min(page.Width / image.Width, page.Height / image.Height);
					var size = new SKSize(image.Width * scale, image.Height * scale);
					document.BeginPage(page.Width, page.Height).DrawBitmap(image, SKRect.Create(new SKPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), size));
					document.EndPage();
				}
			}
			return file;
		}

		/// <summary>
		/// The page in points. The fixed sizes stay portrait, the others turn to the image's
		/// orientation; FromImage is the image at 72 dpi.
		/// </summary>
		private static SKSize PageSize(PDFPageSize pageSize, int width, int height)
		{
			float ratio = (float)Math.Max(width, height) / Math.Min(width, height);
			SKSize page;
			switch (pageSize)
			{
				case PDFPageSize.FromImage:
					return new SKSize(width, height);
				case PDFPageSize.FixedA4:
					return A4;
				case PDFPageSize.FixedUsLetter:
					return UsLetter;
				case PDFPageSize.UsLetter:
					page = UsLetter;
					break;
				case PDFPageSize.Auto:
					page = Math.Abs(ratio - A4.Height / A4.Width) <= Math.Abs(ratio - UsLetter.Height / UsLetter.Width) ? A4 : UsLetter;
					break;
				case PDFPageSize.AutoLocale:
					page = RegionInfo.CurrentRegion.TwoLetterISORegionName is "US" or "CA" ? UsLetter : A4;
					break;
				default:
					page = A4;
					break;
			}
			return width > height ? new SKSize(page.Height, page.Width) : page;
		}
	}
}
