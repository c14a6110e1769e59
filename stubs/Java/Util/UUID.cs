// Stand-in for the Android platform: java.util.UUID on a Guid.
namespace Java.Util
{
	public sealed class UUID
	{
		private readonly System.Guid guid;

		private UUID(System.Guid guid)
		{
			this.guid = guid;
		}

		public static UUID RandomUUID() => new UUID(System.Guid.NewGuid());

		public override string ToString() => guid.ToString();
	}
}
