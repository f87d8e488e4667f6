// Stand-in for the Xamarin.Forms Android platform's screen (it can't be had here). It does for the
// pages what a device does: the main page appears when the app is loaded, a page pushed on a
// navigation page or modally appears and the one under it disappears (and back when it is
// popped), and so do the pages of a tabbed or carousel page as the current one changes. Each page
// that appears is written to standard output: the tabs above it, its title, then the texts of its
// labels, buttons, entries, editors and list rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms.Platform.Android
{
	public class Platform : INavigation
	{
		/// <summary>
		/// Set once the main page of a loaded app has appeared.
		/// </summary>
		public static readonly ManualResetEventSlim MainPageShown = new ManualResetEventSlim();

		readonly Application application;
		readonly List<Page> modalStack = new List<Page>();
		readonly HashSet<Page> tracked = new HashSet<Page>();
		readonly HashSet<Page> shown = new HashSet<Page>();

		internal Platform(Application application)
		{
			this.application = application;
			application.NavigationProxy.Inner = this;
			application.PageAppearing += (sender, page) => Show(page);
			Track(application.MainPage);
			application.MainPage.SendAppearing();
			MainPageShown.Set();
		}

		Page TopPage
		{
			get { return modalStack.Count > 0 ? modalStack[modalStack.Count - 1] : application.MainPage; }
		}

		public IReadOnlyList<Page> ModalStack
		{
			get { return modalStack; }
		}

		public IReadOnlyList<Page> NavigationStack
		{
			get { return new List<Page>(); }
		}

		public Task PushModalAsync(Page modal)
		{
			return PushModalAsync(modal, true);
		}

		/// <summary>
		/// The animated argument is ignored in this stub: the modal appears at once and the
		/// returned task is already complete. Xamarin.Forms on Android animates the push when
		/// animated is true.
		/// </summary>
		public Task PushModalAsync(Page modal, bool animated)
		{
			var below = TopPage;
			modalStack.Add(modal);
			Track(modal);
			below.SendDisappearing();
			modal.SendAppearing();
			return Task.CompletedTask;
		}

		public Task<Page> PopModalAsync()
		{
			return PopModalAsync(true);
		}

		public Task<Page> PopModalAsync(bool animated)
		{
			var modal = TopPage;
			modalStack.Remove(modal);
			modal.SendDisappearing();
			TopPage.SendAppearing();
			return Task.FromResult(modal);
		}

		public Task PushAsync(Page page)
		{
			throw NotGlobal();
		}

		public Task PushAsync(Page page, bool animated)
		{
			throw NotGlobal();
		}

		public Task<Page> PopAsync()
		{
			throw NotGlobal();
		}

		public Task<Page> PopAsync(bool animated)
		{
			throw NotGlobal();
		}

		public Task PopToRootAsync()
		{
			throw NotGlobal();
		}

		public Task PopToRootAsync(bool animated)
		{
			throw NotGlobal();
		}

		public void InsertPageBefore(Page page, Page before)
		{
			throw NotGlobal();
		}

		public void RemovePage(Page page)
		{
			throw NotGlobal();
		}

		static Exception NotGlobal()
		{
			return new InvalidOperationException("Android has no global navigation stack: use a NavigationPage.");
		}

		void Track(Page page)
		{
			if (page == null || !tracked.Add(page))
				return;
			page.Appearing += (sender, e) => shown.Add(page);
			page.Disappearing += (sender, e) => shown.Remove(page);
			var navigationPage = page as NavigationPage;
			if (navigationPage != null)
			{
				navigationPage.Pushed += (sender, e) =>
				{
					var stack = navigationPage.Navigation.NavigationStack;
					Track(e.Page);
					if (!shown.Contains(navigationPage))
						return;
					stack[stack.Count - 2].SendDisappearing();
					e.Page.SendAppearing();
				};
				navigationPage.Popped += (sender, e) =>
				{
					if (!shown.Contains(navigationPage))
						return;
					e.Page.SendDisappearing();
					navigationPage.CurrentPage.SendAppearing();
				};
				foreach (var child in navigationPage.Navigation.NavigationStack)
					Track(child);
				return;
			}
			var container = page as IPageContainer<Page>;
			if (container == null)
				return;
			page.PropertyChanging += (sender, e) =>
			{
				if (e.PropertyName == "CurrentPage" && shown.Contains(page))
					container.CurrentPage?.SendDisappearing();
			};
			page.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName != "CurrentPage")
					return;
				Track(container.CurrentPage);
				if (shown.Contains(page))
					container.CurrentPage?.SendAppearing();
			};
			Track(container.CurrentPage);
		}

		static void Show(Page page)
		{
			if (page is IPageContainer<Page>)
				return;
			var lines = new List<string>();
			for (var parent = page.Parent; parent != null; parent = parent.Parent)
			{
				var tabs = parent as TabbedPage;
				if (tabs != null)
					lines.Insert(0, "[" + tabs.Title + "] " + string.Join(" | ", tabs.Children.Select(child => child == page ? "*" + child.Title + "*" : child.Title)));
			}
			lines.Add("== " + page.Title + " ==");
			Collect(page, lines);
			Console.WriteLine(string.Join(Environment.NewLine, lines) + Environment.NewLine);
		}

		static void Collect(Element element, List<string> lines)
		{
			var visual = element as VisualElement;
			if (visual != null && !visual.IsVisible)
				return;
			var label = element as Label;
			var button = element as Button;
			var input = element as InputView;
			var list = element as ListView;
			if (label != null)
				Add(lines, label.FormattedText?.ToString() ?? label.Text);
			else if (button != null)
				Add(lines, "(" + button.Text + ")");
			else if (input != null)
				Add(lines, "[" + input.Text + "]");
			if (list != null)
			{
				var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
				for (var i = 0; i < rows.Count; i++)
				{
					var texts = new List<string>();
					var viewCell = rows[i] as ViewCell;
					if (viewCell != null)
						Collect(viewCell.View, texts);
					lines.Add("- " + string.Join(" | ", texts));
				}
				return;
			}
			foreach (var child in ((IElementController)element).LogicalChildren)
				Collect(child, lines);
		}

		static void Add(List<string> lines, string text)
		{
			if (!string.IsNullOrEmpty(text))
				lines.Add(text);
		}
	}
}
