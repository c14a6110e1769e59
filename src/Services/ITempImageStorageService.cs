using DocumentSDK.MAUI.Models;

namespace DocumentSDK.MAUI.Services
{
	/// <summary>
	/// Keeps images as files in a temporary folder and hands out their URIs.
	/// </summary>
	public interface ITempImageStorageService<TImage, TUri>
	{
		TUri AddImage(TImage image);
		TUri AddImage(TImage image, int quality);
		TUri AddImage(TImage image, ResultOptions resultOptions);
		TUri GetNewFileUri(string extension);
		TUri[] GetImages();
		int Count();
		void CleanUp();
	}
}
