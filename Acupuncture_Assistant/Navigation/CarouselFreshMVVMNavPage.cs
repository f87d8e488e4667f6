/*
 * Shows a list of points as swipeable tabs, one page per point, opening on a chosen point. The
 * constructor fills _points and Children in the same order, so an index in one names the same
 * point in the other, and it resolves a PointPageModel page for each point. OnCurrentPageChanged
 * keeps only the visible page's images loaded, using _currentPointIndex to find the page being
 * left. The navigation-service members all throw NotSupportedException, so pushing or popping
 * through this service fails.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using FreshMvvm;
using Xamarin.Forms;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Services;
using Acupuncture_Assistant.PageModels;

namespace Acupuncture_Assistant.Navigation
{
	public class CarouselFreshMVVMNavPage : TabbedPage, IFreshNavigationService
	{
		/// <summary>
		/// Index in Children of the page whose images are loaded; starts at 0.
		/// </summary>
		private int _currentPointIndex;
		private IDatabaseService _database;

		ObservableCollection<PointModel> _pointsCollection;
		public ObservableCollection<PointModel> _points
		{
			get
			{
				return this._pointsCollection;
			}
			set
			{
				if (object.Equals(this._pointsCollection, value))
					return;

				this._pointsCollection = value;
				OnPropertyChanged("_points");
			}
		}
		string _navigationServiceName;
		public string NavigationServiceName
		{
			get { return _navigationServiceName; }
			set
			{
				if (string.Equals(_navigationServiceName, value))
					return;

				_navigationServiceName = value;
				OnPropertyChanged("NavigationServiceName");
			}
		}
			
		PointModel _selectedPoint;

		public CarouselFreshMVVMNavPage()
		{

		}

		/// <summary>
		/// points must hold selectedPoint, and the page opens on that point.
		/// </summary>
		public CarouselFreshMVVMNavPage(List<PointModel> points, PointModel selectedPoint, IDatabaseService database)
		{
			if (Device.RuntimePlatform != Device.Android)
				this.BarBackgroundColor = Color.Orange;


			_database = database;

			NavigationServiceName = "CarouselFreshMVVMNavPage";

			_points = new ObservableCollection<PointModel>();

			foreach(PointModel p in points)	
			{
				_points.Add(p);

				// Each page gets its own PointPageModel initialised with its point, so every
				// child's BindingContext is a PointPageModel, which OnCurrentPageChanged casts on.
				var page = FreshPageModelResolver.ResolvePageModel<PointPageModel>(p);
				Children.Add(page);
			}

			// The selected point must be in the list: IndexOf returns -1 otherwise and indexing
			// Children fails.
			// _currentPointIndex still points at the first page, current since it was added, so
			// that page's images are unloaded as the selected one's load.
			CurrentPage = this.Children[_points.IndexOf(selectedPoint)];
			_selectedPoint = selectedPoint;
		}

		protected override void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();

			((PointPageModel)this.Children[_currentPointIndex].BindingContext).unloadImgs();

			_currentPointIndex = Children.IndexOf(CurrentPage);

			PointPageModel p = this.CurrentPage.BindingContext as PointPageModel;
			p.loadImgs();

			// On iOS the bar title follows the current point's title.
			if (Device.RuntimePlatform == Device.iOS)
				Title = p.title;
		}

		public void NotifyChildrenPageWasPopped()
		{
			throw new NotSupportedException();
		}

		public System.Threading.Tasks.Task PopPage(bool modal = false, bool animate = true)
		{
			throw new NotSupportedException();
		}

		public System.Threading.Tasks.Task PopToRoot(bool animate = true)
		{
			throw new NotSupportedException();
		}

		public System.Threading.Tasks.Task PushPage(Page page, FreshBasePageModel model, bool modal = false, bool animate = true)
		{
			throw new NotSupportedException();
		}

		public System.Threading.Tasks.Task<FreshBasePageModel> SwitchSelectedRootPageModel<T>() where T : FreshBasePageModel
		{
			throw new NotSupportedException();
		}
	}
}
