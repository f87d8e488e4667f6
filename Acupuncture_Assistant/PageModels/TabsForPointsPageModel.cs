/*
 * Holds the list of points handed in for a tabbed view of points and reads no data itself.
 */
using System;
using FreshMvvm;
using Acupuncture_Assistant.Services;
using Acr.UserDialogs;
using Xamarin.Forms;
using System.Collections.Generic;
using Acupuncture_Assistant.Models;
using System.Collections.ObjectModel;
namespace Acupuncture_Assistant.PageModels
{
	public class TabsForPointsPageModel : FreshBasePageModel
	{
		private IDatabaseService _database;
		private IUserDialogs _dialogs;

		ObservableCollection<PointModel> _allPoints;

		public ObservableCollection<PointModel> allPoints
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

		public TabsForPointsPageModel(IDatabaseService database, IUserDialogs dialogs)
		{
			_database = database;
			_dialogs = dialogs;
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			// initData must be an object array whose first element is a List<PointModel>. Only
			// that element is used, and it is copied into a new collection.
			object[] obj = initData as object[];
			allPoints = new ObservableCollection<PointModel>(obj[0] as List<PointModel>);

		}

		/// <summary>
		/// Both view lifecycle overrides only call the base and add no behaviour.
		/// </summary>
		protected override void ViewIsAppearing(object sender, EventArgs e)
		{
			base.ViewIsAppearing(sender, e);
		}

		protected override void ViewIsDisappearing(object sender, EventArgs e)
		{
			base.ViewIsDisappearing(sender, e);
		}
	}
}
