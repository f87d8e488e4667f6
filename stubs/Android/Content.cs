// Stand-in for Mono.Android's contexts, intents, bundles and system services (Android can't be had
// here): only the members this project calls. The app's storage is the folder data/ beside the
// program.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string VibratorService = "vibrator";

		public Context ApplicationContext
		{
			get { return Application.Context; }
		}

		public Java.IO.File FilesDir
		{
			get { return new Java.IO.File(Path.Combine(AppContext.BaseDirectory, "data", "files")); }
		}

		public Res.Resources.Theme Theme { get; } = new Res.Resources.Theme();

		public Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case AlarmService:
					return AlarmManager.Instance;
				case VibratorService:
					return Vibrator.Instance;
				default:
					return null;
			}
		}

		/// <summary>
		/// As Android does: creates the intent's activity, which gets the intent, then runs its
		/// OnCreate and OnResume and attaches its window.
		/// </summary>
		public void StartActivity(Intent intent)
		{
			((Activity)Activator.CreateInstance(intent.Component)).Start(intent);
		}
	}

	public class Intent : Java.Lang.Object
	{
		/// <summary>
		/// The package context is ignored and only the target type is kept, whereas Android builds
		/// the component name from the context's package and the class.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		internal Type Component { get; }
		public Bundle Extras { get; private set; }
		public ActivityFlags Flags { get; private set; }

		public Intent PutExtra(string name, string value)
		{
			Extras = Extras ?? new Bundle();
			Extras.PutString(name, value);
			return this;
		}

		public Intent PutExtras(Bundle extras)
		{
			Extras = Extras ?? new Bundle();
			Extras.PutAll(extras);
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public class Theme : Java.Lang.Object
		{
			public TypedArray ObtainStyledAttributes(int[] attrs)
			{
				return new TypedArray();
			}
		}
	}

	public class TypedArray : Java.Lang.Object
	{
		public void Recycle()
		{
		}
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : null;
		}

		public void PutString(string key, string value)
		{
			values[key] = value;
		}

		public void PutAll(Bundle bundle)
		{
			foreach (var pair in bundle.values)
				values[pair.Key] = pair.Value;
		}
	}

	public class Handler : Java.Lang.Object
	{
		public bool PostDelayed(Action action, long delayMillis)
		{
			// The action runs on a thread-pool thread once the delay ends, unlike Android, where
			// it runs on the thread of the handler's looper.
			System.Threading.Tasks.Task.Delay((int)delayMillis).ContinueWith(delay => action());
			return true;
		}
	}

	/// <summary>
	/// Only records whether it vibrates.
	/// </summary>
	public class Vibrator : Java.Lang.Object
	{
		internal static readonly Vibrator Instance = new Vibrator();

		internal bool IsVibrating { get; private set; }

		public void Vibrate(VibrationEffect vibe)
		{
			IsVibrating = true;
		}

		public void Cancel()
		{
			IsVibrating = false;
		}
	}

	public class VibrationEffect : Java.Lang.Object
	{
		/// <summary>
		/// Length and amplitude are ignored, unlike Android, which rejects a length of zero or less
		/// and any amplitude outside 1 to 255 other than the default.
		/// </summary>
		public static VibrationEffect CreateOneShot(long milliseconds, int amplitude)
		{
			return new VibrationEffect();
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
	}
}

namespace Android.Media
{
	public enum RingtoneType
	{
		Alarm = 4
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type)
		{
			return new Android.Net.Uri();
		}

		public static Ringtone GetRingtone(Android.Content.Context context, Android.Net.Uri uri)
		{
			return new Ringtone();
		}
	}

	/// <summary>
	/// Only records whether it plays.
	/// </summary>
	public class Ringtone : Java.Lang.Object
	{
		internal static readonly HashSet<Ringtone> Playing = new HashSet<Ringtone>();

		public bool IsPlaying
		{
			get { lock (Playing) return Playing.Contains(this); }
		}

		public void Play()
		{
			lock (Playing)
				Playing.Add(this);
		}

		public void Stop()
		{
			lock (Playing)
				Playing.Remove(this);
		}
	}
}
