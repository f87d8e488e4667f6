using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Acupuncture_Assistant.Models;
using Acupuncture_Assistant.Navigation;
using Acupuncture_Assistant.PageModels;
using Acupuncture_Assistant.Pages;
using Xamarin.Forms;
using Xunit;

namespace Acupuncture_Assistant.Tests
{
    public class MeridianTests
    {
        static PointPageModel Model(Page page)
        {
            return (PointPageModel)page.BindingContext;
        }

        /// <summary>
        /// Every one of the three image sources must be a StreamImageSource whose stream opens; the
        /// cast throws for any other kind of source, and Result blocks until the stream task ends.
        /// </summary>
        static bool HasImages(Page page)
        {
            var model = Model(page);
            return new[] { model.backImgSource, model.midImgSource, model.frontImgSource }.All(image => image != null && ((StreamImageSource)image).Stream(CancellationToken.None).Result != null);
        }

        /// <summary>
        /// A page out of view is expected to hold no image source at all, not even one with an
        /// empty stream.
        /// </summary>
        static bool HasNoImage(Page page)
        {
            var model = Model(page);
            return model.backImgSource == null && model.midImgSource == null && model.frontImgSource == null;
        }

        [Fact]
        public void TappingAMeridianPushesItsPointsInOrder()
        {
            Phone.Reset();
            var navigation = Phone.Start();

            // Row 1 is the second meridian; the pushed list keeps its points in table order.
            Phone.TapRow(Phone.Tab<MainListPage>().FindByName<ListView>("MyListView"), 1);

            var list = Assert.IsType<PointsListPage>(navigation.CurrentPage);
            Assert.Equal("Large Intestine", list.Title);
            Assert.Equal(new[] { "LI4", "LI11", "LI20" }, ((PointsListPageModel)list.BindingContext).points.Select(point => point.uid));
        }

        [Fact]
        public void APointOpensItsMeridiansPagesAtItWithImagesOnlyOnTheVisibleOne()
        {
            Phone.Reset();
            Phone.Start();

            // Meridian 0 is Lung and point 2 is its third point, LU7.
            var shown = Phone.OpenPoint(0, 2);

            // Top prefers the last modal page, so this carousel is expected over the tabs on the
            // modal stack and not on the navigation page.
            var carousel = Assert.IsType<CarouselFreshMVVMNavPage>(Phone.Top);
            Assert.Equal(new[] { "LU1", "LU5", "LU7", "LU9", "LU11" }, carousel.Children.Select(page => Model(page).point.uid));
            Assert.Equal("LU7", Model(shown).point.uid);
            Assert.Equal("LU 7, 列缺", shown.Title);
            Assert.Equal(new[]
            {
                "Lieque - Broken Sequence",
                "Categories Luo-Connecting point. Opening point of the Conception Vessel. Command point of the head and neck.",
                "Unitary channel Tai Yin",
                "Localization On the radial side of the forearm, 1.5 cun above the wrist crease, above the styloid process of the radius.",
                "Actions Releases the exterior and expels wind. Descends Lung qi. Opens the Conception Vessel.",
                "Indications Headache. Stiff neck. Cough. Sore throat. Blocked nose.",
                "Target area Head, neck and lungs."
            }, Phone.Find<Label>(shown).Select(label => label.FormattedText?.ToString() ?? label.Text));
            Assert.True(HasImages(shown));
            Assert.All(carousel.Children.Where(page => page != shown), page => Assert.True(HasNoImage(page)));

            // Setting CurrentPage stands in for a swipe. Index 3 is LU9, which should load its
            // images while LU7 drops its own.
            carousel.CurrentPage = carousel.Children[3];

            Assert.True(HasImages(carousel.Children[3]));
            Assert.All(carousel.Children.Where(page => page != carousel.Children[3]), page => Assert.True(HasNoImage(page)));
        }

        [Fact]
        public void ThePageModelsPushedByACallerListSymptomsPointTabsAndASlidingCarousel()
        {
            Phone.Reset();
            var navigation = Phone.Start();
            var caller = (MainListPageModel)Phone.Tab<MainListPage>().BindingContext;
            Phone.TapRow(Phone.Tab<MainListPage>().FindByName<ListView>("MyListView"), 0);
            var points = ((PointsListPageModel)navigation.CurrentPage.BindingContext).points;

            // The caller is the Meridians tab's page model, so each page it pushes lands on the
            // tab container's navigation and becomes navigation.CurrentPage.
            caller.CoreMethods.PushPageModel<SymptomsPageModel>(null);
            var symptoms = ((SymptomsPageModel)navigation.CurrentPage.BindingContext).symptomsList.Select(symptom => symptom.name).ToList();
            Assert.Equal(new[] { "Cough", "Wheezing", "Fullness of the chest", "Pain of the shoulder and back", "Sore throat" }, symptoms.Take(5));
            // There are 23 symptoms and no duplicate names.
            Assert.Equal(23, symptoms.Count);
            Assert.Equal(symptoms.Count, symptoms.Distinct().Count());

            // The init data is an object array: the point collection, then the point to show.
            caller.CoreMethods.PushPageModel<CarouselForiOSPointInfoPageModel>(new object[] { new ObservableCollection<PointModel>(points), points[2] });
            var carousel = Assert.IsType<CarouselForiOSPointInfoPage>(navigation.CurrentPage);
            // Window lists the uids of the pages the carousel holds at that moment.
            IEnumerable<string> Window() => carousel.Children.Select(page => Model(page).point.uid);
            // Only the shown point and its neighbours are pages. LU7 is third of five, so the
            // window is LU5, LU7, LU9.
            Assert.Equal(new[] { "LU5", "LU7", "LU9" }, Window());
            Assert.Equal("LU7", Model(carousel.CurrentPage).point.uid);

            // Index 2 is LU9, so the window moves one step to LU7, LU9, LU11.
            carousel.CurrentPage = carousel.Children[2];
            Assert.Equal(new[] { "LU7", "LU9", "LU11" }, Window());

            // Index 2 is now LU11, the last point, which has no next neighbour, so only two pages
            // are left.
            carousel.CurrentPage = carousel.Children[2];
            Assert.Equal(new[] { "LU9", "LU11" }, Window());

            // Index 0 is LU9, which has neighbours on both sides, so three pages come back.
            carousel.CurrentPage = carousel.Children[0];
            Assert.Equal(new[] { "LU7", "LU9", "LU11" }, Window());

            Phone.TapRow(Phone.Tab<MainListPage>().FindByName<ListView>("MyListView"), 1);
            var largeIntestine = ((PointsListPageModel)navigation.CurrentPage.BindingContext).points;
            caller.CoreMethods.PushPageModel<CarouselForiOSPointInfoPageModel>(new object[] { new ObservableCollection<PointModel>(largeIntestine), largeIntestine[1] });
            // The second carousel is built from Large Intestine and must center on LI11, the point
            // passed in, rather than on the earlier LU7.
            Assert.Equal("LI11", Model(((CarouselPage)navigation.CurrentPage).CurrentPage).point.uid);

            // Here the array holds only the points. Each tab is expected to be a PointPage bound
            // to the point itself, in list order.
            caller.CoreMethods.PushPageModel<TabsForPointsPageModel>(new object[] { points });
            var tabs = Assert.IsType<TabsForPointsPage>(navigation.CurrentPage);
            Assert.Equal(points, tabs.Children.Select(page => Assert.IsType<PointPage>(page).BindingContext));
        }
    }
}
