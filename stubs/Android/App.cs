// Stand-in for Mono.Android's activities, application and alarms (Android can't be had here): only
// the members this project calls. Activities run as Android runs them; an exact alarm really
// fires its broadcast receiver when its time comes.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application();

		/// <summary>
		/// The activities shown (created and resumed) and not finished, the newest last.
		/// </summary>
		internal static readonly List<Activity> Activities = new List<Activity>();
	}

	public class Activity : Context
	{
		readonly Dictionary<int, View> views = new Dictionary<int, View>();

		public Intent Intent { get; private set; }
		public Window Window { get; } = new Window();
		public bool IsFinishing { get; private set; }

		internal void Start(Intent intent)
		{
			Intent = intent;
			OnCreate(null);
			OnResume();
			lock (Application.Activities)
				Application.Activities.Add(this);
			OnAttachedToWindow();
		}

		/// <summary>
		/// Back in front after something covered it for a while.
		/// </summary>
		internal void Resume()
		{
			OnResume();
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume()
		{
		}

		public virtual void OnAttachedToWindow()
		{
		}

		/// <summary>
		/// The views are made when they are first looked up.
		/// </summary>
		public void SetContentView(int layoutResID)
		{
		}

		public void SetFinishOnTouchOutside(bool finish)
		{
		}

		/// <summary>
		/// One view per id, made on its first lookup.
		/// </summary>
		public T FindViewById<T>(int id) where T : View
		{
			View view;
			if (!views.TryGetValue(id, out view))
				views[id] = view = (View)Activator.CreateInstance(typeof(T), this);
			return (T)view;
		}

		public void Finish()
		{
			IsFinishing = true;
			lock (Application.Activities)
				Application.Activities.Remove(this);
		}
	}

	public enum AlarmType
	{
		RtcWakeup = 0
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000
	}

	public sealed class PendingIntent : Java.Lang.Object
	{
		Context context;
		internal int RequestCode { get; private set; }
		internal Intent Intent { get; private set; }

		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent { context = context, RequestCode = requestCode, Intent = intent };
		}

		/// <summary>
		/// As Android matches them: the same request code and the same receiver, whatever the
		/// extras.
		/// </summary>
		internal bool Matches(PendingIntent other)
		{
			return RequestCode == other.RequestCode && Intent.Component == other.Intent.Component;
		}

		internal void Send()
		{
			((BroadcastReceiver)Activator.CreateInstance(Intent.Component)).OnReceive(context, Intent);
		}
	}

	public class AlarmManager : Java.Lang.Object
	{
		internal static readonly AlarmManager Instance = new AlarmManager();

		/// <summary>
		/// The alarms set and not yet fired nor cancelled.
		/// </summary>
		internal readonly Dictionary<PendingIntent, Timer> Alarms = new Dictionary<PendingIntent, Timer>();

		/// <summary>
		/// Fires the operation when the clock reaches triggerAtMillis; it replaces an alarm that
		/// matches it.
		/// </summary>
		public void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			lock (Alarms)
			{
				Cancel(operation);
				var delay = Math.Max(0, triggerAtMillis - Java.Lang.JavaSystem.CurrentTimeMillis());
				Alarms[operation] = new Timer(state => Fire(operation), null, delay, Timeout.Infinite);
			}
		}

		public void Cancel(PendingIntent operation)
		{
			lock (Alarms)
			{
				foreach (var alarm in new List<PendingIntent>(Alarms.Keys))
				{
					if (alarm.Matches(operation))
					{
						Alarms[alarm].Dispose();
						Alarms.Remove(alarm);
					}
				}
			}
		}

		void Fire(PendingIntent operation)
		{
			lock (Alarms)
			{
				Timer timer;
				if (!Alarms.TryGetValue(operation, out timer))
					return;
				timer.Dispose();
				Alarms.Remove(operation);
			}
			operation.Send();
		}
	}
}
