// Stand-in for the native scanner SDK: writes a multi-page TIFF with BitMiracle.LibTiff.NET, one page
// per file. A binarizing filter gives 1-bit pages, any other filter 8-bit RGB ones.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Graphics;
using BitMiracle.LibTiff.Classic;
using IO.Scanbot.Sdk.Process;
using IO.Scanbot.Sdk.Tiff.Model;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Tiff
{
	public class TIFFWriter
	{
		private readonly ScanbotSDK sdk;

		internal TIFFWriter(ScanbotSDK sdk)
		{
			this.sdk = sdk;
		}

		/// <summary>
		/// False, with no file written, when a page can't be read or LibTiff can't write it.
		/// </summary>
		public bool WriteTIFFFromFiles(List<Java.IO.File> files, bool encrypt, Java.IO.File target, TIFFImageWriterParameters parameters)
		{
			var temporary = sdk.NewTempFile(".tiff").AbsolutePath;
			bool written;
			using (var tiff = BitMiracle.LibTiff.Classic.Tiff.Open(temporary, "w"))
			{
				written = files.Select((file, page) => WritePage(tiff, file, page, files.Count, encrypt, parameters)).All(ok => ok);
			}
			if (written)
			{
				File.Move(temporary, target.AbsolutePath, true);
			}
			File.Delete(temporary);
			return written;
		}

		private bool WritePage(BitMiracle.LibTiff.Classic.Tiff tiff, Java.IO.File file, int page, int pages, bool encrypt, TIFFImageWriterParameters parameters)
		{
			var image = sdk.Reader(encrypt).ReadImage(Uri.FromFile(file), new BitmapFactory.Options());
			if (image == null)
			{
				return false;
			}
			bool binary = FilterOperation.IsBinarizing(parameters.BinarizationFilter);
			var pixels = new ImageProcessor().ProcessBitmap(image, new FilterOperation(parameters.BinarizationFilter), false).Native.Pixels;
			int width = image.Width;
			tiff.SetField(TiffTag.IMAGEWIDTH, width);
			tiff.SetField(TiffTag.IMAGELENGTH, image.Height);
			tiff.SetField(TiffTag.BITSPERSAMPLE, binary ? 1 : 8);
			tiff.SetField(TiffTag.SAMPLESPERPIXEL, binary ? 1 : 3);
			tiff.SetField(TiffTag.PHOTOMETRIC, binary ? Photometric.MINISBLACK : Photometric.RGB);
			tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
			tiff.SetField(TiffTag.COMPRESSION, (Compression)parameters.Compression);
			tiff.SetField(TiffTag.XRESOLUTION, (float)parameters.Dpi);
			tiff.SetField(TiffTag.YRESOLUTION, (float)parameters.Dpi);
			tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
			tiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
			tiff.SetField(TiffTag.PAGENUMBER, page, pages);
			for (int y = 0; y < image.Height; y++)
			{
				var row = new byte[binary ? (width + 7) / 8 : width * 3];
				for (int x = 0; x < width; x++)
				{
					var pixel = pixels[y * width + x];
					if (!binary)
					{
						(row[x * 3], row[x * 3 + 1], row[x * 3 + 2]) = (pixel.Red, pixel.Green, pixel.Blue);
					}
					else if (pixel.Red > 127)
					{
						row[x / 8] |= (byte)(0x80 >> (x % 8));
					}
				}
				if (!tiff.WriteScanline(row, y))
				{
					return false;
				}
			}
			return tiff.WriteDirectory();
		}
	}
}
