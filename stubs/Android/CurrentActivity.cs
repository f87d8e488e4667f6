// Stand-in for the Plugin.CurrentActivity package (NuGet does not serve it here): own code written
// from this project's calls. The current activity is the one given at Init.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
	public static class CrossCurrentActivity
	{
		public static CurrentActivity Current { get; } = new CurrentActivity();
	}

	public class CurrentActivity
	{
		public Activity Activity { get; set; }

		public void Init(Activity activity, Bundle bundle)
		{
			Activity = activity;
		}
	}
}
