/*
 * Drives the meridian list. Each time the view appears, it shows a loading dialog, loads meridians
 * from the database service, and then may show a one-time welcome alert. Choosing a meridian
 * pushes the points list with that meridian as init data.
 */
using System;
using System.Collections.Generic;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Pages;
using Acupuncture_Assistant.Services;
using FreshMvvm;
using Acr.UserDialogs;
using Acr.Settings;
using Xamarin.Forms;
using FreshIOC;

namespace Acupuncture_Assistant.PageModels
{
	public class MainListPageModel : FreshBasePageModel
	{
		IUserDialogs _dialogs;
		IDatabaseService _database;
		ISettings _settings;
		const string HAS_SHOWN_WELCOME_POPUP = "HAS_SHOWN_WELCOME_POPUP";

		List<MeridianModel> _meridians;
		public List<MeridianModel> meridians {			
			get { return _meridians; }
			set {
				if (Equals (_meridians, value))
					return;
				_meridians = value;
				RaisePropertyChanged ("meridians");
			}
		}

		string _searchText = null;
		public string searchText {			
			get { return _searchText; }
			set {
				if (string.Equals (_searchText, value))
					return;
				_searchText = value;
				RaisePropertyChanged ("searchText");
			}
		}
		public string searchBarPlaceHolder = AppResources.searchPlaceHolder;

		public MainListPageModel (IUserDialogs userDialogs, IDatabaseService databaseService, ISettings settings)
		{
			_database = databaseService;
			_dialogs = userDialogs;
			_settings = settings;
		}

		public async override void Init(object initData) {
			base.Init (initData);
		}

		protected override async void ViewIsAppearing(object sender, System.EventArgs e)
		{
			base.ViewIsAppearing (sender, e);
			_dialogs.ShowLoading(AppResources.Wait);
			meridians = await _database.getMeridians ();
			_dialogs.HideLoading ();

			// HAS_SHOWN_WELCOME_POPUP is set only when the user taps OK, so until then every
			// appearance reaches showWelcomePopup.
			if(!_settings.Get<bool> (HAS_SHOWN_WELCOME_POPUP, false))
				showWelcomePopup ();
		}

		void showWelcomePopup()
		{
			// IsShowingWelcomePopUp is set before the alert opens. Once it is set, no further
			// welcome alert is raised from here, whether or not OK was tapped.
			if (!_settings.Get<bool>("IsShowingWelcomePopUp", false)) {
				Settings.Current.Set ("IsShowingWelcomePopUp", true);
				_dialogs.Alert (new AlertConfig ().SetTitle (AppResources.WelcomePopupTitle).SetMessage (AppResources.WelcomePopupText).SetOkText (AppResources.OK).SetAction(()=>_settings.Set<bool>(HAS_SHOWN_WELCOME_POPUP, true)));	
			}
		}

		public MeridianModel onItemSelected {			
			// The getter always returns null, so every non-null selection navigates, even picking
			// the same meridian again. Assigning null does nothing.
			get { return null; }
			set {
				if (Equals (onItemSelected, value))
					return;				
				CoreMethods.PushPageModel<PointsListPageModel> (value, false);
				RaisePropertyChanged ("onItemSelected");
			}
		}
	}
}
