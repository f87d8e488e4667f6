/*
 * Shows a list of acupuncture points as swipeable carousel pages, one page per point, built from
 * the bound page model. When the binding context arrives with three or fewer points, a page is
 * created for every point. With more points, only a window of up to three pages around the
 * selected point is created. Each later page change slides that window by dropping the page on the
 * far side and resolving the neighbour beyond the new current page. currentPageIndex must stay in
 * step with the window, or the wrong neighbour is added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Acupuncture_Assistant.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarouselForiOSPointInfoPage : CarouselPage
    {
        /// <summary>
        /// Position of the shown page in the full points list, not in Children.
        /// </summary>
        int currentPageIndex = 0;
        ObservableCollection<PointModel> _points;

        ObservableCollection<PointModel> points
        {
            get
            {
                return _points;
            }
            set
            {
                if (object.Equals(_points, value))
                {
                    return;
                }
                _points = value;
                OnPropertyChanged("points");
            }
        }

        public CarouselForiOSPointInfoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only at the end of setChildren, so window sliding runs only when more than three
        /// points were loaded.
        /// </summary>
        bool shouldManagePageChange;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is CarouselForiOSPointInfoPageModel)
            {
                var carouselPageModel = BindingContext as CarouselForiOSPointInfoPageModel;

                var points = carouselPageModel.points;
                var selectedPoint = carouselPageModel.selectedPoint;
                this.points = points;

                // Example: with 10 points and index 4 selected, pages are created only for indices
                // 3, 4 and 5.
                if (points.Count > 3)
                {
                    setChildren(points.ToList(), selectedPoint);
                }
                else
                {
                    foreach (var p in points)
                    {
                        var pointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(p) as ContentPage;

                        Children.Add(pointPage);

                        if (p.Equals(selectedPoint))
                        {
                            CurrentPage = pointPage;
                        }
                    }
                }

            }
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the carousel title follows the page being shown.
                Title = CurrentPage.Title;
            }

            if (shouldManagePageChange)
            {
                var pointPageModel = (CurrentPage as PointPage).BindingContext as PointPageModel;

                // Comparing this index with the stored one gives the swipe direction.
                var newPageIndex = points.IndexOf(pointPageModel.point);

                //moving BACKWARD
                if (currentPageIndex > newPageIndex)
                {
                    //remove last page, add previous page
                    if (Children.Count == 3)
                    {
                        // At the list start the window may hold only two pages, so removal is
                        // conditional.
                        Children.RemoveAt(2);
                    }
                    // The first point has no predecessor, so nothing is inserted.
                    if (!newPageIndex.Equals(0))
                    {
                        var newpointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(points.ElementAt(newPageIndex - 1)) as PointPage;
                        Children.Insert(0, newpointPage);
                    }
                }

                //moving FORWARD
                else if (currentPageIndex < newPageIndex)
                {
                    //remove first page, add new point page
                    if (Children.Count == 3)
                    {
                        // Example: with a window of indices 3, 4 and 5 and a swipe from 4 to 5,
                        // the page for 3 is removed and the page for 6 is added.
                        Children.RemoveAt(0);
                    }
                    // The last point has no successor, so the window shrinks to two pages.
                    if (!newPageIndex.Equals(points.Count - 1))
                    {
                        var newpointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(points.ElementAt(newPageIndex + 1)) as PointPage;
                        Children.Add(newpointPage);
                    }

                }

                // Stored so the next page change can be compared against it.
                currentPageIndex = points.IndexOf(pointPageModel.point);
            }

        }

        private void setChildren(List<PointModel> points, PointModel selectedPoint)
        {
            // Neighbours are looked up relative to this index.
            currentPageIndex = points.IndexOf(selectedPoint);

            // The first point has no previous neighbour, so the window starts as the selected page
            // plus the next one.
            if (points.IndexOf(selectedPoint).Equals(0))
            {
                var selectedPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(selectedPoint) as PointPage;
                Children.Add(selectedPointPage);
                CurrentPage = selectedPointPage;

                var nextPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(points.ElementAt(currentPageIndex + 1)) as PointPage;
                Children.Add(nextPointPage);
            }
            else if (points.IndexOf(selectedPoint).Equals(points.Count - 1))
            {
                var previousPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(points.ElementAt(currentPageIndex - 1)) as PointPage;
                Children.Add(previousPointPage);

                var selectedPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(selectedPoint) as PointPage;
                Children.Add(selectedPointPage);
                CurrentPage = selectedPointPage;

            }
            else
            {
                // A middle point gets the full window: previous, selected, then next.
                var previousPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(points.ElementAt(currentPageIndex - 1)) as PointPage;
                Children.Add(previousPointPage);

                var selectedPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(selectedPoint) as PointPage;
                Children.Add(selectedPointPage);
                CurrentPage = selectedPointPage;

                var nextPointPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<PointPageModel>(points.ElementAt(currentPageIndex + 1)) as PointPage;
                Children.Add(nextPointPage);
            }

            // Enabled only after the initial pages exist, so the CurrentPage assignments above are
            // not handled as swipes.
            shouldManagePageChange = true;
        }
    }
}
