// Stand-in for FreshMvvm's navigation services (the package is not served here): own code written
// from this project's calls.
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
	public interface IFreshNavigationService
	{
		string NavigationServiceName { get; }

		Task PushPage(Page page, FreshBasePageModel model, bool modal = false, bool animate = true);

		Task PopPage(bool modal = false, bool animate = true);

		Task PopToRoot(bool animate = true);

		void NotifyChildrenPageWasPopped();

		Task<FreshBasePageModel> SwitchSelectedRootPageModel<T>() where T : FreshBasePageModel;
	}

	/// <summary>
	/// A navigation page whose root is a tabbed page of the added tabs: pages pushed from any tab
	/// go on top of the tabs, and modal pages over the whole of it.
	/// </summary>
	public class FreshTabbedFONavigationContainer : NavigationPage, IFreshNavigationService
	{
		public const string DefaultNavigationServiceName = "DefaultNavigationService";

		readonly TabbedPage tabbedPage;

		public FreshTabbedFONavigationContainer(string title) : this(new TabbedPage { Title = title })
		{
		}

		FreshTabbedFONavigationContainer(TabbedPage tabbedPage) : base(tabbedPage)
		{
			this.tabbedPage = tabbedPage;
			FreshIOC.Container.Register<IFreshNavigationService>(this, NavigationServiceName);
		}

		public string NavigationServiceName
		{
			get { return DefaultNavigationServiceName; }
		}

		public Page AddTab<T>(string title, string icon) where T : FreshBasePageModel
		{
			var page = FreshPageModelResolver.ResolvePageModel<T>(null);
			page.Title = title;
			page.IconImageSource = icon;
			tabbedPage.Children.Add(page);
			return page;
		}

		public Task PushPage(Page page, FreshBasePageModel model, bool modal = false, bool animate = true)
		{
			return modal ? Navigation.PushModalAsync(page, animate) : PushAsync(page, animate);
		}

		public Task PopPage(bool modal = false, bool animate = true)
		{
			return modal ? Navigation.PopModalAsync(animate) : PopAsync(animate);
		}

		public Task PopToRoot(bool animate = true)
		{
			return PopToRootAsync(animate);
		}

		/// <summary>
		/// The tabs keep no state about the pages popped above them.
		/// </summary>
		public void NotifyChildrenPageWasPopped()
		{
		}

		public Task<FreshBasePageModel> SwitchSelectedRootPageModel<T>() where T : FreshBasePageModel
		{
			tabbedPage.CurrentPage = tabbedPage.Children.First(p => p.BindingContext is T);
			return Task.FromResult((FreshBasePageModel)tabbedPage.CurrentPage.BindingContext);
		}
	}
}
