/*
 * Android renderer for the app's tabbed navigation page. It switches the tab strip to scrollable,
 * fill-gravity mode and then reselects the tab that was selected before the switch.
 */
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(Acupuncture_Assistant.Navigation.CarouselFreshMVVMNavPage), typeof(Acupuncture_Assistant.Droid.Renderers.CarouselFreshMVVMNavPageRenderer))]
namespace Acupuncture_Assistant.Droid.Renderers
{
    public class CarouselFreshMVVMNavPageRenderer : TabbedPageRenderer
    {
        TabLayout TabLayout;
        public CarouselFreshMVVMNavPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);

            // The tab strip is taken to be the renderer's second child view.
            TabLayout = (TabLayout)GetChildAt(1);

            // Read before the mode change so the delayed call below can select the same tab again.
            int selectPosition = TabLayout.SelectedTabPosition;

            TabLayout.TabMode = TabLayout.ModeScrollable;
            TabLayout.TabGravity = TabLayout.GravityFill;

            //Cheating a bit to get my selected tab back to selected.
            new Handler().PostDelayed(() => TabLayout.GetTabAt(selectPosition).Select(), 200);
        }

    }
}
