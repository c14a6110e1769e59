// Stand-in for the Android platform: the stand-in device reports a fixed API level.
namespace Android.OS
{
	public static class Build
	{
		public static class VERSION
		{
			public static int SdkInt { get; } = 34;
		}
	}
}
