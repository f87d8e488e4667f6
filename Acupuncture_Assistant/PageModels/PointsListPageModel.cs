/*
 * Loads the points of one meridian for a list page and opens the tapped point. Init fetches the
 * points under a loading dialog and takes the page title from the meridian. Setting onItemSelected
 * navigates, choosing a different screen per platform.
 */
using System;
using FreshMvvm;
using System.Collections.Generic;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Services;
using Acupuncture_Assistant.Navigation;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace Acupuncture_Assistant.PageModels
{
	public class PointsListPageModel : FreshBasePageModel
	{

		IDatabaseService database;
		IUserDialogs dialogs;

		private IDatabaseService _database
		{
			get { return database; }
			set
			{
				if (object.Equals(database, value))
					return;

				database = value;
				RaisePropertyChanged();
			}
		}

		private IUserDialogs _dialogs
		{
			get { return dialogs; }
			set
			{
				if (object.Equals(dialogs, value))
					return;

				dialogs = value;
				RaisePropertyChanged();
			}
		}

		List<PointModel> pointsList;
		public List<PointModel> points
		{
			get { return pointsList; }
			set 
			{
				if (object.Equals(pointsList, value))
					return;
				
				pointsList = value;
				RaisePropertyChanged();
			}
		}

		string titleLabel;
		public string title
		{
			get { return titleLabel; }
			set
			{
				if (string.Equals(titleLabel, value))
					return;
				
				titleLabel = value;
				RaisePropertyChanged();
			}
		}

		public PointsListPageModel(IDatabaseService databaseService, IUserDialogs dialogs)
		{
			_database = databaseService;
			_dialogs = dialogs;
		}

		/// <summary>
		/// initData is expected to be a MeridianModel; with null, no points are loaded and the
		/// title stays unset.
		/// </summary>
		public override async void Init(object initData)
		{
			if(initData != null)
			{
				_dialogs.ShowLoading(AppResources.Wait);
				MeridianModel meridian = initData as MeridianModel;

				points = await _database.getPoints(meridian);
				_dialogs.HideLoading();

				title = meridian.name;
			}
		}

		/// <summary>
		/// The getter always returns null, so no row is ever held as selected. A null value from
		/// deselection returns at once, and any other point navigates each time it is set.
		/// </summary>
		public PointModel onItemSelected
		{
			get { return null; }
			set
			{
				if (object.Equals(onItemSelected, value))
					return;

				// iOS pushes a single point page; other platforms open a modal carousel over the
				// whole list, starting at the chosen point.
				if(Device.RuntimePlatform == Device.iOS)
					CoreMethods.PushPageModel<PointPageModel>(value, false, true);
				else
					CoreMethods.PushNewNavigationServiceModal(new CarouselFreshMVVMNavPage(points, value, _database), new PointPageModel(_database, _dialogs), true);

				RaisePropertyChanged();
			}
		}
	}
}
