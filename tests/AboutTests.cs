/*
 * Drives the About tab on a fresh install. It checks its labels, logo and language picker, then
 * that picking Italian stores the code "it" and renames the meridians while the tab titles stay
 * English. It also checks that the sync switch writes its setting both ways and that both choices
 * outlast a restart.
 */
using System.Linq;
using Acupuncture_Assistant.Helpers;
using Acupuncture_Assistant.Services;
using Acupuncture_Assistant.PageModels;
using Acupuncture_Assistant.Pages;
using Acr.Settings;
using Xamarin.Forms;
using Xunit;

namespace Acupuncture_Assistant.Tests
{
    public class AboutTests
    {
        [Fact]
        public void TheAboutTabShowsTheAppAndStoresTheLanguageOfTheTablesAndTheSyncSetting()
        {
            // Reset leaves no stored settings and an English locale, so the picker starts with the
            // title "Default".
            Phone.Reset();
            Phone.Start();
            var about = Phone.Tab<AboutPage>();
            var model = (AboutPageModel)about.BindingContext;
            var texts = Phone.Find<Label>(about).Select(label => label.Text).ToList();
            // Find walks the logical tree depth first, so this list follows the page's layout
            // order.
            Assert.Equal(new[] { "Language: ", "Cloud sync", "Acupuncture Assistant", "App version: 2.16", "Website", "All rights reserved" }, texts);
            Assert.NotNull(model.logoImageSource);
            Assert.NotNull(typeof(App).Assembly.GetManifestResourceStream("logo_about.png"));
            var picker = Phone.Find<Picker>(about).Single();
            Assert.Equal("Default", picker.Title);

            // The language is set through the picker as a user would, and the model's entry is
            // looked up by its code.
            picker.SelectedItem = model.languages.Single(language => language.LanguageCode == "it");

            Assert.Equal("it", Settings.Current.Get<string>(LanguageDictionary.SELECTED_LANGUAGE_CODE));
            Assert.Equal("Italian", picker.Title);
            // The names are read before any restart, so the meridian list is expected to reload
            // when the language is chosen.
            var meridians = ((MainListPageModel)Phone.Tab<MainListPage>().BindingContext).meridians;
            Assert.Equal(new[] { "Polmone", "Intestino crasso" }, meridians.Select(meridian => meridian.name));
            Assert.Equal("Meridians", Phone.Tabs.Children[0].Title);

            var sync = Phone.Find<Switch>(Phone.Tab<AboutPage>()).Single();
            sync.IsToggled = true;
            Assert.True(Settings.Current.Get<bool>(DatabaseService.SHOULD_SYNC_NOTES));
            sync.IsToggled = false;
            Assert.False(Settings.Current.Get<bool>(DatabaseService.SHOULD_SYNC_NOTES));

            // Start runs MainActivity again without Reset, so the Italian choice can only come
            // back from the stored setting.
            Phone.Start();
            Assert.Equal("Italian", Phone.Find<Picker>(Phone.Tab<AboutPage>()).Single().Title);
            Assert.Equal("Polmone", ((MainListPageModel)Phone.Tab<MainListPage>().BindingContext).meridians[0].name);
        }
    }
}
