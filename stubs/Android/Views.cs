// Stand-in for Mono.Android's views and widgets (Android can't be had here): only the members this
// project calls. Nothing is drawn: a text view keeps its text and a button raises Click when the
// user taps it; what only the renderers set is kept and not used, as the renderers are not run.
using System;
using Android.Content;
using Android.Content.Res;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public IViewParent Parent { get; }
		public OverScrollMode OverScrollMode { get; set; }
		public ScrollbarStyles ScrollBarStyle { get; set; }
		public bool VerticalScrollBarEnabled { get; set; }

		/// <summary>
		/// The listener is dropped here, so OnTouch is never called, unlike Android, which calls it
		/// for touches on the view.
		/// </summary>
		public void SetOnTouchListener(IOnTouchListener l)
		{
		}

		protected void InitializeScrollbars(TypedArray a)
		{
		}

		public interface IOnTouchListener
		{
			bool OnTouch(View v, MotionEvent e);
		}
	}

	public interface IViewParent
	{
		void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
	}

	public class ViewGroup : View, IViewParent
	{
		public ViewGroup(Context context) : base(context)
		{
		}

		/// <summary>
		/// This stub holds no children, so every index gives null; Android returns the child at a
		/// valid index.
		/// </summary>
		public View GetChildAt(int index)
		{
			return null;
		}

		public void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
		{
		}
	}

	public class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; }
	}

	[Flags]
	public enum MotionEventActions
	{
		Up = 1,
		Mask = 255
	}

	public enum OverScrollMode
	{
		Always = 0
	}

	public enum ScrollbarStyles
	{
		InsideInset = 16777216
	}

	public class Window : Java.Lang.Object
	{
		public WindowManagerFlags Flags { get; private set; }

		public void AddFlags(WindowManagerFlags flags)
		{
			Flags |= flags;
		}
	}

	[Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 0x80,
		ShowWhenLocked = 0x80000,
		TurnScreenOn = 0x200000,
		DismissKeyguard = 0x400000
	}
}

namespace Android.Widget
{
	public class TextView : Android.Views.View
	{
		public TextView(Context context) : base(context)
		{
		}

		public string Text { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}

		public event EventHandler Click;

		/// <summary>
		/// The user taps the button.
		/// </summary>
		public bool PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
			return Click != null;
		}
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod
	{
	}

	public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static IMovementMethod Instance { get; } = new ScrollingMovementMethod();
	}
}

namespace Android.Support.Design.Widget
{
	public class TabLayout : Android.Views.ViewGroup
	{
		public const int ModeScrollable = 0;
		public const int GravityFill = 0;

		public TabLayout(Context context) : base(context)
		{
		}

		public int SelectedTabPosition { get; set; }
		public int TabMode { get; set; }
		public int TabGravity { get; set; }

		/// <summary>
		/// Any index gives a new Tab here, unlike Android, which gives null for an index with no
		/// tab.
		/// </summary>
		public Tab GetTabAt(int index)
		{
			return new Tab();
		}

		public class Tab : Java.Lang.Object
		{
			public Tab Select()
			{
				return this;
			}
		}
	}
}
