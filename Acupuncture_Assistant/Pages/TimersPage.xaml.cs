/*
 * Timers page code-behind; any list selection is cleared straight away, so no row stays selected.
 */
using Xamarin.Forms;

namespace Acupuncture_Assistant.Pages
{
	public partial class TimersPage : ContentPage
	{

		public TimersPage()
		{
			InitializeComponent();
		}

		void ListView_ItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			listView.SelectedItem = null;
		}
	}
}
