// Stand-in for the native scanner SDK: how stored pages are written.
namespace IO.Scanbot.Sdk.Persistence
{
	public class PageStorageSettings
	{
		public int ImageQuality { get; private set; }
		public CameraImageFormat ImageFormat { get; private set; }
		public int PreviewTargetMax { get; private set; }

		public class Builder
		{
			private readonly PageStorageSettings settings = new PageStorageSettings();

			public Builder ImageQuality(int quality)
			{
				settings.ImageQuality = quality;
				return this;
			}

			public Builder ImageFormat(CameraImageFormat format)
			{
				settings.ImageFormat = format;
				return this;
			}

			public Builder PreviewTargetMax(int max)
			{
				settings.PreviewTargetMax = max;
				return this;
			}

			public PageStorageSettings Build() => settings;
		}
	}
}
