// Stand-in for the Android platform: the stand-in device reports a fixed API level.
namespace Android.OS
{
	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt { get; } = BuildVersionCodes.UpsideDownCake;
		}
	}
}
