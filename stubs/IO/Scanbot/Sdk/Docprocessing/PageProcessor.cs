// Stand-in for the native scanner SDK: the page processor, handed out and not used by this library.
namespace IO.Scanbot.Sdk.Docprocessing
{
	public class PageProcessor
	{
	}
}
