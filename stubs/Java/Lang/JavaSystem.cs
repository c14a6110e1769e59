// Stand-in for the Android platform: there are no native libraries to load here.
namespace Java.Lang
{
	public static class JavaSystem
	{
		public static void LoadLibrary(string libraryName)
		{
		}
	}
}
