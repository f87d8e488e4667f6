using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Acupuncture_Assistant.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainListPage: ContentPage
	{
		public MainListPage()
		{
			// Builds the XAML-declared controls, so MyListView is null before this call.
			InitializeComponent();
		}

		//Not strictly necessary, but it clears the tapped item on the list. Very nice
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Clearing the selection lets the same row be chosen again; selecting an
			// already-selected row raises no change.
			MyListView.SelectedItem = null;
		}
    }
}
