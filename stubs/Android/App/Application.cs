// Stand-in for the Android platform: the application, made on a folder that serves as its FilesDir.
namespace Android.App
{
	public class Application : Android.Content.Context
	{
		public Application(string filesDir) : base(filesDir)
		{
		}
	}
}
