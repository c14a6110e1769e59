// Stand-in for the Android platform: a URI kept as its string, with the path of file URIs.
namespace Android.Net
{
	public class Uri
	{
		private readonly string uri;

		private Uri(string uri)
		{
			this.uri = uri;
		}

		public static Uri Parse(string uriString) => new Uri(uriString);

		public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

		/// <summary>
		/// The part after the scheme and authority; a string without a scheme is all path.
		/// </summary>
		public string Path
		{
			get
			{
				int scheme = uri.IndexOf("://");
				if (scheme < 0)
				{
					return uri;
				}
				string rest = uri.Substring(scheme + 3);
				return rest.Substring(System.Math.Max(0, rest.IndexOf('/')));
			}
		}

		public override string ToString() => uri;
	}
}
