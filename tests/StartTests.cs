/*
 * Checks the app's start path: the splash leads to one new MainActivity showing four tabs, and the
 * custom views map to their Android renderers. It also checks the loading and welcome behaviour on
 * start, the German text a separate launcher process prints, and the culture chosen from the Java
 * default locale. Three of the tests begin with Phone.Reset, and the locale test puts the default
 * locale back in its finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Acupuncture_Assistant.Droid;
using Acupuncture_Assistant.Droid.Renderers;
using Acupuncture_Assistant.Navigation;
using Acupuncture_Assistant.Pages;
using Acupuncture_Assistant.Views;
using Android.Content;
using Java.Util;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Acupuncture_Assistant.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheSplashOpensMainActivityWhichShowsTheFourTabs()
        {
            Phone.Reset();
            // The signal is reset so that the wait below can only succeed on a page shown by this
            // start.
            Platform.MainPageShown.Reset();
            var context = Android.App.Application.Context;
            var clock = Stopwatch.StartNew();

            // The count of live MainActivity instances is compared before and after, so the test
            // needs exactly one more regardless of what earlier tests left open.
            int MainActivities() => Android.App.Application.Activities.ToList().OfType<MainActivity>().Count();
            var before = MainActivities();

            context.StartActivity(new Intent(context, typeof(SplashActivity)));
            // The last SplashActivity is the one just started, and it is resumed by hand so that
            // it moves on.
            Android.App.Application.Activities.ToList().OfType<SplashActivity>().Last().Resume();

            Assert.True(Platform.MainPageShown.Wait(TimeSpan.FromSeconds(30)));
            // At least two seconds must pass before the main page shows, so the splash is expected
            // to hold for that long.
            Assert.True(clock.Elapsed >= TimeSpan.FromSeconds(2));
            // The pause gives the new MainActivity time to show up in the activity list before it
            // is counted.
            Thread.Sleep(1000);
            Assert.Equal(before + 1, MainActivities());
            Assert.Equal("Acupuncture Assistant", Phone.Tabs.Title);
            Assert.Equal(new[] { "Meridians", "Search", "Timers", "About the app" }, Phone.Tabs.Children.Select(page => page.Title));
            Assert.Equal(new[] { typeof(MainListPage), typeof(SearchPage), typeof(TimersPage), typeof(AboutPage) }, Phone.Tabs.Children.Select(page => page.GetType()));
            Assert.Equal(typeof(BorderedEditorRenderer), Registrar.Registered.GetHandlerType(typeof(BorderedEditor)));
            Assert.Equal(typeof(CarouselFreshMVVMNavPageRenderer), Registrar.Registered.GetHandlerType(typeof(CarouselFreshMVVMNavPage)));
        }

        [Fact]
        public void TheMeridiansShowAfterTheWaitAndTheWelcomeIsRememberedOnlyOnceAnsweredOk()
        {
            Phone.Reset();
            using (var screen = new Screen())
            {
                Phone.Start();
                // Ordering by IndexOf requires the loading text, then "(loaded)", then the first
                // meridian row, such as "- Lung | Metal | 3 - 5 h".
                var shown = screen.Text;
                Assert.True(shown.IndexOf("(loading: Please wait)") < shown.IndexOf("(loaded)"));
                Assert.True(shown.IndexOf("(loaded)") < shown.IndexOf("- Lung | Metal | 3 - 5 h"));
                Assert.Contains("- Large Intestine | Metal | 5 - 7 h", shown);
            }

            // Declining the welcome must leave it to show again at the next start, while accepting
            // it must stop it showing at the start after that.
            Phone.Dialog("Welcome!").Answer(false);
            Phone.Start();
            Phone.Dialog("Welcome!").Answer(true);
            Phone.Start();

            Assert.False(Phone.IsOpen("Welcome!"));
        }

        [Fact]
        public void TheLauncherShowsTheStringsAndTablesInTheDeviceLanguage()
        {
            Phone.Reset();
            // The launcher runs as its own dotnet process, so the German LANG and LC_ALL values
            // apply from its start, and its output is captured.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "launcher.dll")) { RedirectStandardOutput = true };
            start.Environment["LANG"] = start.Environment["LC_ALL"] = "de_DE.UTF-8";

            using (var launcher = Process.Start(start))
            {
                var shown = launcher.StandardOutput.ReadToEnd();
                // Output is read to the end before waiting, and the process then gets up to 60
                // seconds to exit, with code 0.
                Assert.True(launcher.WaitForExit(60000));
                Assert.Equal(0, launcher.ExitCode);
                Assert.Contains("[Acupuncture Assistant] *Meridiane* | Suche | Timer | Über die App", shown);
                Assert.Contains("- Lunge | Metall | 3 - 5 Uhr", shown);
            }
        }

        [Fact]
        public void TheDeviceLocaleGivesTheCultureFallingBackToItsLanguageThenEnglish()
        {
            // Localize turns the Java default locale into a CultureInfo.
            var localize = new Droid.Helpers.Localize();
            try
            {
                Locale.Default = new Locale("pt", "BR");
                var culture = localize.GetCurrentCultureInfo();
                Assert.Equal("pt-BR", culture.Name);
                Assert.Equal("Meridianos", AppResources.ResourceManager.GetString("Meridians", culture));

                // zh_CN with the "#Hans" script is expected to fall back to plain "zh", and a
                // locale such as "a b" is expected to end at "en".
                Locale.Default = new Locale("zh", "CN", "#Hans");
                Assert.Equal("zh", localize.GetCurrentCultureInfo().Name);

                Locale.Default = new Locale("a b");
                Assert.Equal("en", localize.GetCurrentCultureInfo().Name);
            }
            finally
            {
                // en-US is restored even on failure, so later tests do not run under another
                // locale.
                Locale.Default = new Locale("en", "US");
            }
        }
    }
}
