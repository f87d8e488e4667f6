/*
 * Code-behind for a Xamarin.Forms content page whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Acupuncture_Assistant.Pages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class TimerEditionPage : ContentPage
	{
		public TimerEditionPage ()
		{
			// Builds the page from its XAML, so named elements are only usable after this call.
			InitializeComponent ();
		}
	}
}
