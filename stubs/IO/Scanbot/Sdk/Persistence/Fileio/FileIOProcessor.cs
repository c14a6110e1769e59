// Stand-in for the native scanner SDK: the plain file processor, through which the SDK reads and
// writes its files.
using Android.Graphics;
using Uri = Android.Net.Uri;

namespace IO.Scanbot.Sdk.Persistence.Fileio
{
	public class FileIOProcessor
	{
		public virtual void Write(byte[] data, Java.IO.File file)
		{
			System.IO.File.WriteAllBytes(file.AbsolutePath, data);
		}

		public virtual byte[] Read(string path)
		{
			return System.IO.File.ReadAllBytes(path);
		}

		/// <summary>
		/// Null when the file holds no image that can be decoded.
		/// </summary>
		public Bitmap ReadImage(Uri uri, BitmapFactory.Options options)
		{
			var data = Read(uri.Path);
			return BitmapFactory.DecodeByteArray(data, 0, data.Length);
		}
	}
}
