/*
 * Backs the About screen. It fills the display strings and the logo, shows and changes the app
 * language, and holds the cloud-sync switch. Each bindable property compares the old and new value
 * and raises PropertyChanged only on a real change. Language and sync choices are saved through
 * the injected ISettings and then broadcast with MessagingCenter so other page models can react.
 * The sync flag is reread from settings every time the view appears.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using FreshMvvm;
using Acr.Settings;
using Acupuncture_Assistant.Helpers;
using Acupuncture_Assistant.Models;


namespace Acupuncture_Assistant.PageModels
{
	public class AboutPageModel : FreshBasePageModel
	{
		string _appName;
		public string appName {
			get { return _appName; }
			set {
				if (string.Equals (_appName, value))
					return;
				_appName = value;
				RaisePropertyChanged ("appName");
			}
		}

		string _version;
		public string version {
			get { return _version; }
			set {
				if (string.Equals (_version, value))
					return;
				_version = value;
				RaisePropertyChanged ("version");
			}
		}

		string _website;
		public string website {
			get { return _website; }
			set {
				if (string.Equals (_website, value))
					return;
				_website = value;
				RaisePropertyChanged ("website");
			}
		}

		string _allRightsReserved;
		public string allRightsReserved {
			get { return _allRightsReserved; }
			set {
				if (string.Equals (_allRightsReserved, value))
					return;
				_allRightsReserved = value;
				RaisePropertyChanged ("allRightsReserved");
			}
		}

		ImageSource _logo;
		public ImageSource logoImageSource {
			get { return _logo; }
			set {
				if (Equals (_logo, value))
					return;
				_logo = value;
				RaisePropertyChanged ("logoImageSource");
			}
		}

		//LANGUAGE PICKER
		string _languageLabel;
		public string languageLabel {
			get { return _languageLabel; }
			set {
				if (string.Equals (_languageLabel, value))
					return;
				_languageLabel = value;
				RaisePropertyChanged ("languageLabel");
			}
		}

		string _pickerTitle;
		public string pickerTitle {
			get { return _pickerTitle; }
			set {
				if (string.Equals (_pickerTitle, value))
					return;
				_pickerTitle = value;
				RaisePropertyChanged ("pickerTitle");
			}
		}

		List<LanguageModel> _languages;
		public List<LanguageModel> languages {
			get { return _languages; }
			set {
				if (Equals (_languages, value))
					return;
				_languages = value;
				RaisePropertyChanged ("languages");
			}
		}

		//SYNC
		string _syncLabel;
		public string syncLabel {
			get { return _syncLabel; }
			set {
				if (string.Equals (_syncLabel, value))
					return;
				_syncLabel = value;
				RaisePropertyChanged ("syncLabel");
			}
		}

		bool _syncisEnabled;
		/// <summary>
		/// Private mirror of the sync flag. It raises "syncIsToggled" so the public toggle rebinds
		/// when ViewIsAppearing reloads the stored value, without the saving and messaging that the
		/// public setter does.
		/// </summary>
		bool _syncIsEnabled { 
			get { return _syncisEnabled; }
			set {
				if (_syncisEnabled == value)
					return;
				_syncisEnabled = value;
				RaisePropertyChanged ("syncIsToggled");
				RaisePropertyChanged ("_syncIsEnabled");
			}
		}

		ISettings _settings;
		public AboutPageModel (ISettings settings)
		{
			_settings = settings;
			syncLabel = AppResources.CloudSync;
			languages = LanguageDictionary.AllLanguages ();
			languageLabel = AppResources.Language + ": ";
			// Shows the label for the stored language code. When nothing is stored, the default
			// language label is first turned into its code, so the label lookup always receives a
			// code.
			pickerTitle = LanguageDictionary.GetLanguageLabel (_settings.Get<string> (LanguageDictionary.SELECTED_LANGUAGE_CODE, LanguageDictionary.GetLanguageCode (AppResources.LangDefault)));
		}

		public override void Init (object initData)
		{
			base.Init (initData);
			appName = AppResources.AppName;
			version = AppResources.AppVersion;
			website = AppResources.Website;
			allRightsReserved = AppResources.AllRightsReserved;
			logoImageSource = ImageSource.FromResource ("logo_about.png");
		}

		protected override void ViewIsAppearing(object sender, System.EventArgs e)
		{
			base.ViewIsAppearing (sender, e);
			// Reread on each appearance so a change made elsewhere to ShouldSyncNotes is
			// reflected. A missing key counts as off.
			_syncIsEnabled = _settings.Get<bool>("ShouldSyncNotes", false);
		}

		/// <summary>
		/// Write-only binding target for the picker. The selection is saved first, then the title
		/// is updated, then listeners get the new code.
		/// </summary>
		public LanguageModel onLangSelected{
			set {
				_settings.Set<string>(LanguageDictionary.SELECTED_LANGUAGE_CODE, value.LanguageCode);
				pickerTitle = value.LanguageLabel;
				MessagingCenter.Send(this, "LANGUAGE_CHANGED_EVENT", value.LanguageCode);
			}
		}

		public bool syncIsToggled {
			get { return _syncIsEnabled; }
			set {
				// Because of this guard, a binding that writes back the value it just read saves
				// nothing and sends no message.
				if (syncIsToggled == value)
					return;
				
				_settings.Set<bool>("ShouldSyncNotes", value);
				_syncIsEnabled = value;
				MessagingCenter.Send(this, "SYNC_ENABLED_DISABLED_EVENT", value);
				RaisePropertyChanged ("syncIsToggled");
			}
		}
	}
}
