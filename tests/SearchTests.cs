/*
 * Drives the search tab by setting the search bar's text and reading the page model's point list
 * after each change. It then presses the search key on a query with no hits and checks for a
 * toast, and finally taps a result row to check which point page is pushed. Results are expected
 * to update on every text change, without pressing search.
 */
using System.Linq;
using Acupuncture_Assistant.PageModels;
using Acupuncture_Assistant.Pages;
using Xamarin.Forms;
using Xunit;

namespace Acupuncture_Assistant.Tests
{
    public class SearchTests
    {
        [Fact]
        public void EveryWordMustStandInOneFieldAndTheSearchKeyToastsWhenNothingIsFound()
        {
            Phone.Reset();
            var navigation = Phone.Start();
            var page = Phone.Tab<SearchPage>();
            var bar = Phone.Find<SearchBar>(page).Single();
            var model = (SearchPageModel)page.BindingContext;

            // Setting Text alone must refilter model.points, and the comma and full stop in the
            // query must not prevent the match.
            bar.Text = "Tonifies, lung.";
            Assert.Equal(new[] { "LU9" }, model.points.Select(point => point.uid));
            bar.Text = "wrist tonifies";
            Assert.Empty(model.points);
            bar.Text = "chest";
            Assert.Equal(new[] { "LU1" }, model.points.Select(point => point.uid));
            // "ch" is a prefix of "chest", yet it is expected to find nothing.
            bar.Text = "ch";
            Assert.Empty(model.points);

            // Screen collects what is shown while it is open, so the toast can be found as
            // "(toast: ...)" in its text.
            using (var screen = new Screen())
            {
                bar.Text = "moxibustion";
                bar.OnSearchButtonPressed();
                Assert.Contains("(toast: No results...)", screen.Text);
            }

            bar.Text = "nose";
            Assert.Equal(new[] { "LU7", "LU11", "LI20" }, model.points.Select(point => point.uid));
            // Row 2 is the third result, LI20, so the pushed PointPage must carry that point.
            Phone.TapRow(page.FindByName<ListView>("MyListView"), 2);
            var point = Assert.IsType<PointPage>(navigation.CurrentPage);
            Assert.Equal("LI20", ((PointPageModel)point.BindingContext).point.uid);
        }
    }
}
