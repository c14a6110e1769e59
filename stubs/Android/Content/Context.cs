// Stand-in for the Android platform: a Context whose files folder is a plain folder.
namespace Android.Content
{
	public class Context
	{
		public Java.IO.File FilesDir { get; }

		public Context(string filesDir)
		{
			FilesDir = new Java.IO.File(filesDir);
		}

		public Context ApplicationContext => this;
	}
}
