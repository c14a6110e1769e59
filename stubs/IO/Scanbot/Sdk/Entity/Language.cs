// Stand-in for the native scanner SDK.
using System;
using System.Collections.Generic;

namespace IO.Scanbot.Sdk.Entity
{
	public class Language
	{
		public IList<string> LanguageTags { get; }
		public string OcrBlobLanguageTag { get; }

		private Language(IList<string> languageTags, string ocrBlobLanguageTag)
		{
			LanguageTags = languageTags;
			OcrBlobLanguageTag = ocrBlobLanguageTag;
		}

		public static Language LanguageByLanguageTag(string tag)
		{
			throw new NotSupportedException();
		}
	}
}
