// Stand-in for the Android platform: logcat lines go to standard error.
namespace Android.Util
{
	public static class Log
	{
		public static void Debug(string tag, string message) => Write("D", tag, message);

		public static void Info(string tag, string message) => Write("I", tag, message);

		public static void Error(string tag, string message) => Write("E", tag, message);

		private static void Write(string level, string tag, string message)
		{
			System.Console.Error.WriteLine(level + "/" + tag + ": " + message);
		}
	}
}
