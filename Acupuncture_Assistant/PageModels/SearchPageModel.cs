/*
 * Searches every point by free text. Init loads all points once into allPoints. Each set of
 * searchText normalises the text and rebuilds points from allPoints, and the view binds to that
 * result. SearchCommand only reports an empty result with a short toast, because the filtering
 * itself happens in the setter. Selecting a result pushes that point's page.
 */
using FreshMvvm;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Services;
using Acr.UserDialogs;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.Windows.Input;

namespace Acupuncture_Assistant.PageModels
{
	public class SearchPageModel : FreshBasePageModel
	{
		private IDatabaseService database;
		private IUserDialogs dialogs;

		private IDatabaseService _database
		{
			get
			{
				return database;
			}
			set
			{
				if (object.Equals (database, value))
					return;

				database = value;
				RaisePropertyChanged ();
			}
		}

		private IUserDialogs _dialogs
		{
			get
			{
				return dialogs;
			}
			set
			{
				if (object.Equals (dialogs, value))
					return;

				dialogs = value;
				RaisePropertyChanged ("SearchCommand");
				RaisePropertyChanged ();
			}
		}

		private string _searchText = "";
		public string searchText
		{
			get
			{ 
				return _searchText; 
			}
			set
			{
				if (string.Equals(_searchText, value))
					return;

				// Null becomes empty, and commas, semicolons and full stops turn into spaces so
				// they separate words. The stored text is this normalised form.
				string _value = value;

				if (_value == null)
					_value = "";
				
				_value = _value.Replace(',', ' ').Replace(';', ' ').Replace('.', ' ');
				
				_searchText = _value;

				// Fewer than three characters after normalising gives an empty result: "li" shows
				// nothing, while "liv" filters.
				if (_value.Length > 2)
				{
					// A point matches when every space-separated word, lowercased, occurs in one
					// single field. "lung cough" matches if both words are in indications, but not
					// if "lung" is only in name and "cough" only in notes. Double spaces yield an
					// empty word, which every field contains.
					IEnumerable<PointModel> filteredPoints = allPoints.Where(p => 
						_value.ToLower().Split(' ').All(p.actions.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.categories.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.energeticlevel.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.extra_nickname.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.indications.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.keywords.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.localization.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.meaning.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.meridian.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.name.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.nickname.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.notes.ToLower().Contains) ||
						_value.ToLower().Split(' ').All(p.targetarea.ToLower().Contains));
					
					 // Each search makes a new collection, so the points setter's equality check
					 // passes and the view is notified.
					 points = new ObservableCollection<PointModel>(filteredPoints);
				}
				else
					points = new ObservableCollection<PointModel> ();

				RaisePropertyChanged ();
			}
		}

		string _searchPlaceholder;
		public string searchPlaceholder
		{
			get
			{
				return _searchPlaceholder;
			}
			set
			{
				if (string.Equals (_searchPlaceholder, value))
					return;

				_searchPlaceholder = value;
				RaisePropertyChanged ();
			}
		}

		ObservableCollection<PointModel> allPoints
		{
			get
			{
				return _allPoints;
			}
			set
			{
				if (object.Equals (_allPoints, value))
					return;

				_allPoints = value;
				RaisePropertyChanged ();
			}
		}



		ObservableCollection<PointModel> _points;
		public ObservableCollection<PointModel> points
		{
			get
			{
				return _points;
			}
			set
			{
				if (object.Equals (_points, value))
					return;

				_points = value;

				RaisePropertyChanged ("SearchCommand");
				RaisePropertyChanged ();
			}
		}

		ObservableCollection<PointModel> _allPoints;

		public SearchPageModel(IDatabaseService database, IUserDialogs dialogs)
		{
			_database = database;
			_dialogs = dialogs;

			searchPlaceholder = AppResources.Keywords;
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			// allPoints is filled here, and the searchText filter reads it.
			allPoints = new ObservableCollection<PointModel>(_database.getAllPoints());
		}

		public PointModel onItemSelected
		{
			// The getter returns null, so the same point can be chosen again and a null
			// deselection is ignored.
			get { return null; }
			set
			{
				if (object.Equals(onItemSelected, value))
					return;

				CoreMethods.PushPageModel<PointPageModel>(value, false, true);
				RaisePropertyChanged();
			}
		}

		private Command _searchCommand;
		public ICommand SearchCommand
		{
			get
			{
				_searchCommand = _searchCommand ?? new Command(DoSearchCommand, CanExecuteSearchCommand);
				return _searchCommand;
			}
		}

		private void DoSearchCommand()
		{
			// Shows a one-second toast when the last search found nothing or no search has run
			// yet.
			if (points == null || points.Count <= 0 )
				_dialogs.Toast(AppResources.NoResults, new System.TimeSpan(0, 0, 1));
		}


		private bool CanExecuteSearchCommand()
		{
			return true;
		}
	}
}
