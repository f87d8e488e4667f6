/*
 * Code-behind for a content page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Acupuncture_Assistant.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SymptomsPage : ContentPage
	{
		public SymptomsPage ()
		{
			InitializeComponent ();
		}
	}
}
