/*
 * OCR state as plain values: installed languages and the language data folder's path.
 */
using System.Collections.Generic;

namespace DocumentSDK.MAUI.Models
{
	public class OcrConfigs
	{
		public List<string> InstalledLanguages { get; set; }
		public string LanguageDataPath { get; set; }
	}
}
