/*
 * Lists the languages the app offers, each as an AppResources label with a code, and maps one to
 * the other. The list is rebuilt on every call, so AppResources is read again each time. A code or
 * label that is not in the list gives null.
 */
using System.Collections.Generic;
using Acupuncture_Assistant.Models;

namespace Acupuncture_Assistant.Helpers
{
	/// <summary>
	/// The languages of the tables. "default" follows the device's language.
	/// </summary>
	public static class LanguageDictionary
	{
		public const string SELECTED_LANGUAGE_CODE = "SELECTED_LANGUAGE_CODE";

		public static List<LanguageModel> AllLanguages()
		{
			return new List<LanguageModel>
			{
				new LanguageModel(AppResources.LangDefault, "default"),
				new LanguageModel(AppResources.LangEnglish, "en"),
				new LanguageModel(AppResources.LangFrench, "fr"),
				new LanguageModel(AppResources.LangGerman, "de"),
				new LanguageModel(AppResources.LangItalian, "it"),
				new LanguageModel(AppResources.LangPortuguese, "pt"),
				new LanguageModel(AppResources.LangRussian, "ru"),
				new LanguageModel(AppResources.LangSpanish, "es")
			};
		}

		public static string GetLanguageLabel(string code)
		{
			// The comparison is ordinal and the first match wins; for example,
			// GetLanguageLabel("fr") gives AppResources.LangFrench, and GetLanguageCode of that
			// same label gives "fr".
			return AllLanguages().Find(language => language.LanguageCode == code)?.LanguageLabel;
		}

		public static string GetLanguageCode(string label)
		{
			return AllLanguages().Find(language => language.LanguageLabel == label)?.LanguageCode;
		}
	}
}
