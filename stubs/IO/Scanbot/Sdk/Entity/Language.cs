// Stand-in for the native scanner SDK: an OCR language, by its two-letter language tags and the
// three-letter tag of its OCR blob (a tesseract *.traineddata file).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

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
			return new Language(new List<string> { tag }, CultureInfo.GetCultureInfo(tag).ThreeLetterISOLanguageName);
		}

		/// <summary>
		/// The language of a blob: no language tag where no language has that three-letter code.
		/// </summary>
		internal static Language LanguageByBlobTag(string blobTag)
		{
			var tags = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
				.Where(c => c.ThreeLetterISOLanguageName == blobTag && c.TwoLetterISOLanguageName.Length == 2)
				.Select(c => c.TwoLetterISOLanguageName).Take(1).ToList();
			return new Language(tags, blobTag);
		}
	}
}
