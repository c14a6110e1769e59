// Stand-in for the native scanner SDK: the licence state. No licence server is reached here and no
// key is accepted, so the licence is never valid.
namespace IO.Scanbot.Sap
{
	public class SdkLicenseInfo
	{
		public bool IsValid => false;
	}
}
