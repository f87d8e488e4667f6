/*
 * Shows one acupuncture point. The point passed at navigation drives a title, a set of
 * label-and-text formatted lines, and three embedded images. Images are loaded when the view
 * appears and cleared when it disappears. On disappearing, edited notes are written through the
 * database service, with the placeholder mapped back to an empty note, and if syncing is off the
 * user may be asked to turn on cloud sync. That prompt is rationed by a counter kept in settings
 * and runs only on UWP and Android.
 */
using System;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Views;
using Acupuncture_Assistant.Services;
using FreshMvvm;

using Xamarin.Forms;
using FreshIOC;
using Acr.UserDialogs;
using Acr.Settings;

namespace Acupuncture_Assistant.PageModels
{
	public class PointPageModel : FreshBasePageModel
	{
		const string HAS_LOGGED_IN_TO_CLOUD = "HAS_LOGGED_IN_TO_CLOUD";

		IDatabaseService _databaseService;
		IDatabaseService _database {
			get { return _databaseService; }
			set {
				if (object.Equals (_databaseService, value))
					return;
				_databaseService = value;
				RaisePropertyChanged ("_database");
			}
		}

		IUserDialogs _userDialogs;
		IUserDialogs _dialogs {
			get { return _userDialogs; }
			set {
				if (object.Equals (_userDialogs, value))
					return;
				_userDialogs = value;
				RaisePropertyChanged ("_dialogs");
			}
		}

		Type _assemblyType;
		Type assemblyType {
			get { return _assemblyType; }
			set {
				if (object.Equals (_assemblyType, value))
					return;
				_assemblyType = value;
				RaisePropertyChanged ("assemblyType");
			}
		}

		PointModel _point;

		/// <summary>
		/// Every text property below is computed from point, so the setter raises a change for each
		/// of them as well as for point itself.
		/// </summary>
		public PointModel point {
			get { return _point; } 
			set {
				if (object.Equals (_point, value)) 
					return;				
				_point = value;
				RaisePropertyChanged ("nameAndMeaning");
				RaisePropertyChanged ("categories");
				RaisePropertyChanged ("unitaryChannel");
				RaisePropertyChanged ("localization");
				RaisePropertyChanged ("actions");
				RaisePropertyChanged ("indications");
				RaisePropertyChanged ("targetArea");
				RaisePropertyChanged ("point");
			}
		}

		public string nameAndMeaning {
			get{ return point.name + " - " + point.meaning; }
		}
		public Xamarin.Forms.FormattedString categories{
			get { return formatMyItems (AppResources.Categories, point.categories); }
		}
		public Xamarin.Forms.FormattedString unitaryChannel{
			get { return formatMyItems (AppResources.UnitaryChannel, point.energeticlevel); }
		}
		public Xamarin.Forms.FormattedString localization{
			get { return formatMyItems (AppResources.Localization, point.localization); }
		}
		public Xamarin.Forms.FormattedString actions{
			get { return formatMyItems (AppResources.Actions, point.actions); }
		}
		public Xamarin.Forms.FormattedString indications{
			get { return formatMyItems (AppResources.Indications, point.indications); }
		}
		public Xamarin.Forms.FormattedString targetArea{
			get { return formatMyItems (AppResources.TargetArea, point.targetarea); }
		}

		ImageSource _backImgSource;
		public ImageSource backImgSource
		{
			get { return _backImgSource; }
			set {
				if (object.Equals(_backImgSource, value))
					return;
				_backImgSource = value;
				RaisePropertyChanged("backImgSource");
			}
		}

		ImageSource _midImgSource;
		public ImageSource midImgSource
		{
			get { return _midImgSource; }
			set {
				if (Object.Equals(_midImgSource, value))
					return;
				_midImgSource = value;
				RaisePropertyChanged("midImgSource");
			}
		}

		ImageSource _frontImgSource;
		public ImageSource frontImgSource
		{
			get { return _frontImgSource;}
			set {
				if (Object.Equals(_frontImgSource, value))
					return;
				_frontImgSource = value;
				RaisePropertyChanged("frontImgSource");
			}
		}

		string _title;
		public string title
		{
			get { return _title; }
			set {
				if (String.Equals(_title, value))
					return;
				_title = value;
				RaisePropertyChanged("title");
			}
		}

		public bool notesWereChangedByTheUser = false;
		public PointPageModel (IDatabaseService database, IUserDialogs dialogs)
		{
			_database = database;
			_dialogs = dialogs;
			// Used by loadImgs so embedded images are looked up in this type's assembly.
			assemblyType = typeof(PointPageModel);

		}

		public override void Init (object initData)
		{
			base.Init (initData);
			point = initData as PointModel;
			// An empty note shows the placeholder text instead. ViewIsDisappearing turns that text
			// back into an empty note before saving.
			if(point.notes.Equals(""))
				point.notes = AppResources.NotesPlaceHolder;

			title = point.nickname;
			// Example: nickname "A" with extra nickname "B" gives the title "A, B". An empty extra
			// nickname leaves just "A".
			if (point.extra_nickname.Length > 0)
				title = title + ", " + point.extra_nickname;
		}
		protected override void ViewIsAppearing(object sender, EventArgs e)
		{
			base.ViewIsAppearing (sender, e);
			loadImgs ();
			// This is a per-instance flag, so the notes info check runs only on the first
			// appearance of this page model.
			if(!_hasCalledShowNotesInfo)
			{
				_hasCalledShowNotesInfo = true;
				showNotesInfo();
			}
		}

		bool _hasCalledShowNotesInfo = false;

		protected override void ViewIsDisappearing(object sender, EventArgs e)
		{
			base.ViewIsDisappearing (sender, e);
			unloadImgs();
			if(notesWereChangedByTheUser)
			{
				// The placeholder is never stored as note text; it is saved as an empty string.
				if (point.notes.Equals(AppResources.NotesPlaceHolder))
				{
					_database.saveNote(new NoteFileModel(point.uid, ""));
				}else
				{
					_database.saveNote(new NoteFileModel(point.uid, point.notes));
				}

				bool shouldSync = Settings.Current.Get<bool> ("ShouldSyncNotes", false);
				// With sync off, each saved edit goes through askToLoginToCloud, which advances or
				// resets the prompt counter.
				if(!shouldSync)
				{
					askToLoginToCloud();
				}
			}
		}

		/// <summary>
		/// Called on every appearance, so images dropped by unloadImgs are recreated from the
		/// point's resource names.
		/// </summary>
		public void loadImgs()
		{
			backImgSource = ImageSource.FromResource (point.backimg, assemblyType);
			midImgSource = ImageSource.FromResource (point.midimg, assemblyType);
			frontImgSource = ImageSource.FromResource (point.frontimg, assemblyType);
		}

		public void unloadImgs()
		{
			backImgSource = null;
			midImgSource = null;
			frontImgSource = null;
		}

		/// <summary>
		/// Builds a two-span line: the label in bold followed by a space, then the value in normal
		/// weight. For example, label L and value V render as bold "L " and then "V".
		/// </summary>
		Xamarin.Forms.FormattedString formatMyItems(string boldText, string normalText)
		{
			var formattedString = new Xamarin.Forms.FormattedString ();
			formattedString.Spans.Add (new Xamarin.Forms.Span { Text = boldText + " ", FontAttributes = FontAttributes.Bold });
			formattedString.Spans.Add (new Xamarin.Forms.Span { Text = normalText});
			return formattedString;
		}

		async void showNotesInfo()
		{
			// A stored flag makes this info alert appear once across all points. The platform
			// alert is awaited so the sync prompt follows it rather than overlapping it.
			if (!Settings.Current.Get<bool> ("HAS_SHOWN_NOTES_POPUP", false))
			{
				if (Device.RuntimePlatform == Device.iOS) {
					await _dialogs.AlertAsync (AppResources.popupiCloudInfoDescription, AppResources.greetings, AppResources.OK);
				} else if (Device.RuntimePlatform == Device.UWP) {
					await _dialogs.AlertAsync (AppResources.popupOneDriveInfoDescription,AppResources.greetings,AppResources.OK);
				} else if (Device.RuntimePlatform == Device.Android) {
					await _dialogs.AlertAsync (AppResources.popupGDriveInfoDescription, AppResources.greetings, AppResources.OK);
				}

				askToLoginToCloud ();

				Settings.Current.Set<bool> ("HAS_SHOWN_NOTES_POPUP",true);
			}
		}

		async void askToLoginToCloud()
		{
			if (Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == Device.Android) {
				bool shouldSync = Settings.Current.Get<bool> ("ShouldSyncNotes", false);
				if(!shouldSync)
				{
					// A missing counter defaults to 3, so the very first call with sync off
					// prompts at once.
					int numberOfTimesUserHasUsedNotesWithoutSyncEnabled = Settings.Current.Get<int> ("NumberOfTimesUserHasUsedNotesWithoutSyncEnabled", 3);
					if(numberOfTimesUserHasUsedNotesWithoutSyncEnabled >= 3)
					{
						// The counter is reset before asking, so a call made while the prompt is
						// still open only increments it instead of opening a second prompt.
						Settings.Current.Set<int>("NumberOfTimesUserHasUsedNotesWithoutSyncEnabled", 0);
						bool ans = false;
						if(Device.RuntimePlatform == Device.UWP)
							ans = await _dialogs.ConfirmAsync (AppResources.popupShouldUseOneDriveDescription, AppResources.popupShouldUseCloutSyncTitle,AppResources.Yes, AppResources.No);
						else if(Device.RuntimePlatform == Device.Android)
							ans = await _dialogs.ConfirmAsync (AppResources.popupShouldUseGDriveDescription, AppResources.popupShouldUseCloutSyncTitle,AppResources.Yes, AppResources.No);
						if (ans) {
							Settings.Current.Set<bool> ("ShouldSyncNotes", true);
							bool finished = await _database.logginToCloudService ();
							if ((finished == false) && Device.RuntimePlatform == Device.UWP) {
								Settings.Current.Set<bool> ("ShouldSyncNotes", false);
								// On UWP, a failed login rolls the sync flag back and restores the
								// counter to 3, so the next saved edit prompts again.
								Settings.Current.Set<int> ("NumberOfTimesUserHasUsedNotesWithoutSyncEnabled",3);
								_dialogs.Alert(AppResources.AuthenticationFailed, AppResources.Error, AppResources.OK);
							}
						} else {
							Settings.Current.Set<bool> ("ShouldSyncNotes", false);
							// After a refusal the counter is 1. The next two calls raise it to 2
							// and 3 without prompting, and the third call prompts again.
							Settings.Current.Set<int> ("NumberOfTimesUserHasUsedNotesWithoutSyncEnabled",1);
						}
					}else{
						Settings.Current.Set<int>("NumberOfTimesUserHasUsedNotesWithoutSyncEnabled", numberOfTimesUserHasUsedNotesWithoutSyncEnabled + 1);
					}
				}
			}
		}
	}
}
