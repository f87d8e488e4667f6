using Acr.Settings;
using Acr.UserDialogs;
using FreshMvvm;
using Xamarin.Forms;
using Acupuncture_Assistant.PageModels;
using Xamarin.Forms.Xaml;
using Acupuncture_Assistant.Interfaces;
using Acupuncture_Assistant.Services;

namespace Acupuncture_Assistant
{
	public class App : Application
	{
		public App ()
		{
			// On other platforms AppResources.Culture stays null, so lookups fall back to the
			// thread's current UI culture.
			if (Device.RuntimePlatform == "iOS" || Device.RuntimePlatform == "Android") {
				// determine the correct, supported .NET culture
				var ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();

				// This must come before any AppResources string is read, such as AppName and the
				// tab titles below, or those texts use the default culture.
				AppResources.Culture = ci; // set the RESX for resource localization
				DependencyService.Get<ILocalize>().SetLocale(ci); // set the Thread for locale-aware methods
			}
						
			// setup IOC for user dialogs, database service and settings
			this.SetupIOC();

			// Initialization the RunOnce settings
			Acr.Settings.Settings.Current.Set("IsShowingWelcomePopUp", false);

			var tabbedPage = new FreshTabbedFONavigationContainer(AppResources.AppName);

			if (Device.RuntimePlatform != Device.Android) {
				tabbedPage.BarBackgroundColor = Color.Orange;
			}

			tabbedPage.AddTab<MainListPageModel> (AppResources.Meridians, "acupointstabicon.png");
			tabbedPage.AddTab<SearchPageModel> (AppResources.searchPlaceHolder, "acupointstabicon.png");
			tabbedPage.AddTab<TimersPageModel>(AppResources.Timers, "timersicon.png");
			tabbedPage.AddTab<AboutPageModel>(AppResources.AboutTheApp, "gearicon.png");

			MainPage = tabbedPage;
		}

		protected override void OnStart ()
		{
			// Handle when your app starts
		}

		protected override void OnSleep ()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume ()
		{
			// Handle when your app resumes
		}

		/// <summary>
		/// This runs before any tab is added, so the page models built for the tabs can resolve
		/// these services.
		/// </summary>
		private void SetupIOC(){
			FreshIOC.Container.Register<IUserDialogs>(UserDialogs.Instance);
			FreshIOC.Container.Register<IDatabaseService, DatabaseService>();
			FreshIOC.Container.Register<ISettings>(Acr.Settings.Settings.Current);
		}
	}
}
