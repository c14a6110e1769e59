// Stand-in for the Android platform: the API levels that the library and the stand-in device name.
namespace Android.OS
{
	public enum BuildVersionCodes
	{
		JellyBeanMr2 = 18,
		UpsideDownCake = 34
	}
}
