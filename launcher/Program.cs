// Does the Android launcher's part and no more: starts SplashActivity through the stand-in host
// of stubs/Android, and ends once the app's main page has appeared on the stand-in screen.
using Acupuncture_Assistant.Droid;
using Android.Content;
using Xamarin.Forms.Platform.Android;

var context = Android.App.Application.Context;
context.StartActivity(new Intent(context, typeof(SplashActivity)));
Platform.MainPageShown.Wait();
