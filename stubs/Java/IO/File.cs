// Stand-in for the Android platform: java.io.File on a plain path.
using System.IO;

namespace Java.IO
{
	public class File
	{
		private readonly string path;

		public File(string path)
		{
			this.path = path;
		}

		public string AbsolutePath => System.IO.Path.GetFullPath(path);

		/// <summary>
		/// Creates the folder and its parents; false when it was there already or could not be made.
		/// </summary>
		public bool Mkdirs()
		{
			if (Directory.Exists(path))
			{
				return false;
			}
			try
			{
				Directory.CreateDirectory(path);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
		}

		public override string ToString() => path;
	}
}
