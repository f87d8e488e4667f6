/*
 * Touch listener that stops parent views from intercepting a gesture on the view it is attached
 * to, and hands interception back when the finger lifts.
 */
#pragma warning disable CS0618 // Type or member is obsolete
using Acupuncture_Assistant.Droid.Renderers;
using Android.Views;
#pragma warning restore CS0618 // Type or member is obsolete

namespace Acupuncture_Assistant.Droid.Renderers
{
    public class DroidTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public bool OnTouch(View v, MotionEvent e)
        {
            // Requested on every event, including Down, so each new gesture starts blocked.
            // Masking removes the pointer index so that Up is matched.
            v.Parent.RequestDisallowInterceptTouchEvent(true);
            switch (e.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Up:
                    v.Parent.RequestDisallowInterceptTouchEvent(false);
                    break;
            }
            // Not consumed, so the editor still gets the touch for focus, cursor and scrolling.
            return false;
        }
    }
}
