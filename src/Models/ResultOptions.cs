/*
 * Storage flags plus compression quality, handed to AddImage; both are fixed at construction and
 * kept as given.
 */
using DocumentSDK.MAUI.Constants;

namespace DocumentSDK.MAUI.Models
{
	public class ResultOptions
	{
		public ResultStorage Storage { get; }
		public int CompressionQuality { get; }

		public ResultOptions(ResultStorage storage, int compressionQuality)
		{
			Storage = storage;
			CompressionQuality = compressionQuality;
		}
	}
}
