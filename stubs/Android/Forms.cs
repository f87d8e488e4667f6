// Stand-in for the Xamarin.Forms Android platform (Xamarin.Forms.Platform.Android can't be had
// here): Forms.Init gives Xamarin.Forms its platform services, and LoadApplication starts the app on
// the stand-in screen (Platform). The renderer base classes are there only so that the project's
// renderers compile: they are registered, not run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(Context activity, Bundle bundle)
		{
			Device.PlatformServices = new Platform.Android.PlatformServices();
			DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.App.Activity
	{
		protected void LoadApplication(Application application)
		{
			Application.SetCurrentApplication(application);
			new Platform(application);
			application.SendStart();
		}
	}

	class PlatformServices : IPlatformServices
	{
		/// <summary>
		/// Keeps the running timers from being collected.
		/// </summary>
		static readonly HashSet<Timer> timers = new HashSet<Timer>();

		public bool IsInvokeRequired
		{
			// This is always false here, whereas the Android platform gives true on any thread
			// other than the main one.
			get { return false; }
		}

		public string RuntimePlatform
		{
			get { return Device.Android; }
		}

		public OSAppTheme RequestedTheme
		{
			// This is fixed at Light, whereas the Android platform follows the device's dark or
			// light setting.
			get { return OSAppTheme.Light; }
		}

		/// <summary>
		/// There is no main thread to wait for: the action runs at once.
		/// </summary>
		public void BeginInvokeOnMainThread(Action action)
		{
			action();
		}

		/// <summary>
		/// The callback runs on a thread-pool thread, unlike the Android platform, which runs it on
		/// the main thread, so handlers that touch views are not serialized here.
		/// </summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(state =>
			{
				if (callback())
					return;
				lock (timers)
					timers.Remove(timer);
				timer.Dispose();
			});
			lock (timers)
				timers.Add(timer);
			timer.Change(interval, interval);
		}

		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro:
					return 10;
				case NamedSize.Small:
					return 14;
				case NamedSize.Medium:
					return 18;
				case NamedSize.Large:
					return 22;
				default:
					return 16;
			}
		}

		public Color GetNamedColor(string name)
		{
			return Color.Default;
		}

		public Ticker CreateTicker()
		{
			throw new NotSupportedException("Nothing is animated on the stand-in screen.");
		}

		public string GetHash(string input)
		{
			throw new NotSupportedException("No image is downloaded here.");
		}

		public string GetMD5Hash(string input)
		{
			throw new NotSupportedException("No image is downloaded here.");
		}

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			throw new NotSupportedException("No image is downloaded here.");
		}

		public IIsolatedStorageFile GetUserStoreForApplication()
		{
			throw new NotSupportedException("The app keeps its data through Acr.Settings.");
		}

		public void OpenUriAction(Uri uri)
		{
			throw new NotSupportedException("There is no browser here.");
		}

		public void QuitApplication()
		{
			throw new NotSupportedException("The app is not quit from its code.");
		}

		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			throw new NotSupportedException("Nothing is measured on the stand-in screen.");
		}
	}

	class SystemResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources()
		{
			// This dictionary is empty, so Device.Styles keys such as TitleStyle find no style,
			// whereas the Android platform fills them from the theme's text appearances.
			return new ResourceDictionary();
		}
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup where TElement : VisualElement
	{
		public VisualElementRenderer(Context context) : base(context)
		{
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
		}
	}

	public class EditorRenderer : VisualElementRenderer<Editor>
	{
		public EditorRenderer(Context context) : base(context)
		{
			Control = new global::Android.Widget.EditText(context);
		}

		public global::Android.Widget.EditText Control { get; }
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
	{
		public TabbedPageRenderer(Context context) : base(context)
		{
		}
	}
}
