namespace DocumentSDK.MAUI.Constants
{
	public static class DocumentDetectionStatusExtensions
	{
		/// <summary>
		/// True for the OK_ statuses, which carry a polygon, false for the ERROR_ ones.
		/// </summary>
		public static bool IsOk(this DocumentDetectionStatus status)
		{
			return status.ToString().StartsWith("OK");
		}
	}
}
