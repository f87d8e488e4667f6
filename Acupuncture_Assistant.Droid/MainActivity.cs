/*
 * Hosts the Xamarin.Forms app in one Android activity, setting up the plugins it uses before the
 * App is loaded.
 */
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Plugin.CurrentActivity;

namespace Acupuncture_Assistant.Droid
{
    [Activity(Label = "Acupuncture Assistant", Icon = "@drawable/icon", Theme = "@style/MainTheme")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            // The factory is called when a dialog is shown, so dialogs go over whatever activity
            // CrossCurrentActivity holds at that moment.
            UserDialogs.Init(() => CrossCurrentActivity.Current.Activity);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
