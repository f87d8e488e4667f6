// Stand-in for FreshMvvm's page models (the package is not served here): own code written from
// this project's calls.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
	public abstract class FreshBasePageModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public PageModelCoreMethods CoreMethods { get; set; }

		/// <summary>
		/// The page model that pushed this one; it gets ReverseInit with what this one returns.
		/// </summary>
		public FreshBasePageModel PreviousPageModel { get; set; }

		/// <summary>
		/// The name under which the navigation service this page model pushes and pops on is
		/// registered in the container.
		/// </summary>
		public string CurrentNavigationServiceName { get; set; } = FreshTabbedFONavigationContainer.DefaultNavigationServiceName;

		public virtual void Init(object initData)
		{
		}

		public virtual void ReverseInit(object returnedData)
		{
		}

		protected virtual void ViewIsAppearing(object sender, EventArgs e)
		{
		}

		protected virtual void ViewIsDisappearing(object sender, EventArgs e)
		{
		}

		protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		internal void WireEvents(Page page)
		{
			page.Appearing += ViewIsAppearing;
			page.Disappearing += ViewIsDisappearing;
		}
	}

	public static class FreshPageModelResolver
	{
		/// <summary>
		/// Builds the page model from the container and the page named after it
		/// (...PageModels.XPageModel gives ...Pages.XPage). Init runs before the page gets its
		/// BindingContext, so a page that reads its page model then finds the init data in place.
		/// </summary>
		public static Page ResolvePageModel<T>(object initData) where T : FreshBasePageModel
		{
			var pageModel = (FreshBasePageModel)FreshIOC.Container.Resolve(typeof(T));
			var pageType = pageModel.GetType().Assembly.GetType(pageModel.GetType().FullName.Replace("PageModel", "Page"), true);
			var page = (Page)Activator.CreateInstance(pageType);
			pageModel.CoreMethods = new PageModelCoreMethods(pageModel);
			pageModel.WireEvents(page);
			pageModel.Init(initData);
			page.BindingContext = pageModel;
			return page;
		}
	}

	public class PageModelCoreMethods
	{
		readonly FreshBasePageModel pageModel;

		public PageModelCoreMethods(FreshBasePageModel pageModel)
		{
			this.pageModel = pageModel;
		}

		IFreshNavigationService Navigation
		{
			get { return FreshIOC.Container.Resolve<IFreshNavigationService>(pageModel.CurrentNavigationServiceName); }
		}

		public Task PushPageModel<T>(object data, bool modal = false, bool animate = true) where T : FreshBasePageModel
		{
			var page = FreshPageModelResolver.ResolvePageModel<T>(data);
			var model = (FreshBasePageModel)page.BindingContext;
			model.PreviousPageModel = pageModel;
			model.CurrentNavigationServiceName = pageModel.CurrentNavigationServiceName;
			return Navigation.PushPage(page, model, modal, animate);
		}

		public Task PopPageModel(bool modal = false, bool animate = true)
		{
			return Navigation.PopPage(modal, animate);
		}

		/// <summary>
		/// Pops this page model's page and hands the data to the page model below it.
		/// </summary>
		public async Task PopPageModel(object data, bool modal = false, bool animate = true)
		{
			await Navigation.PopPage(modal, animate);
			pageModel.PreviousPageModel?.ReverseInit(data);
		}

		/// <summary>
		/// Registers the new navigation service under its name, makes it the one the given page
		/// model navigates on, and pushes it modally on this page model's navigation.
		/// </summary>
		public Task PushNewNavigationServiceModal(IFreshNavigationService newNavigationService, FreshBasePageModel basePageModel, bool animate = true)
		{
			FreshIOC.Container.Register(newNavigationService, newNavigationService.NavigationServiceName);
			basePageModel.CurrentNavigationServiceName = newNavigationService.NavigationServiceName;
			basePageModel.PreviousPageModel = pageModel;
			return Navigation.PushPage((Page)newNavigationService, basePageModel, true, animate);
		}
	}
}
