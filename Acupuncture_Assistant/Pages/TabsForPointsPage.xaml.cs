/*
 * Code-behind for a tabbed page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Acupuncture_Assistant.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TabsForPointsPage : TabbedPage
	{
		public TabsForPointsPage ()
		{
			InitializeComponent ();
		}
	}
}
