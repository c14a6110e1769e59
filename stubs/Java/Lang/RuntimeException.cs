// Stand-in for the Android platform: java.lang.RuntimeException.
namespace Java.Lang
{
	public class RuntimeException : System.Exception
	{
		public RuntimeException(string message) : base(message)
		{
		}
	}
}
