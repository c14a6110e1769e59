// Stand-in for the native scanner SDK: the page file storage, handed out and not used by this library.
namespace IO.Scanbot.Sdk.Persistence
{
	public class PageFileStorage
	{
	}
}
