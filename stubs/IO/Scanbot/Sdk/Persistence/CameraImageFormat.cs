// Stand-in for the native scanner SDK: the format stored pages are written in.
namespace IO.Scanbot.Sdk.Persistence
{
	public enum CameraImageFormat
	{
		Jpg
	}
}
