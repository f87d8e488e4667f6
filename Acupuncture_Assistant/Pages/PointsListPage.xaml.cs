using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Acupuncture_Assistant.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PointsListPage : ContentPage
	{
		public PointsListPage()
		{
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Clearing the selection lets the same point be chosen again once its pages close.
			MyListView.SelectedItem = null;
		}
	}
}
