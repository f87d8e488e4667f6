/*
 * Android renderer for the shared BorderedEditor view. On first attachment it turns on an inset
 * vertical scrollbar and a scrolling movement method, and adds a touch listener that keeps parent
 * views from taking drags, so long text scrolls inside the editor rather than moving the page.
 */
using System;
#pragma warning disable CS0618 // Type or member is obsolete
using Acupuncture_Assistant.Droid.Renderers;
using Android.Content;
using Android.Content.Res;
using Android.Text.Method;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
#pragma warning restore CS0618 // Type or member is obsolete

[assembly: ExportRenderer(typeof(Acupuncture_Assistant.Views.BorderedEditor), typeof(BorderedEditorRenderer))]
namespace Acupuncture_Assistant.Droid.Renderers
{
    public class BorderedEditorRenderer : EditorRenderer
    {
        public BorderedEditorRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            // Setup runs only when there was no previous element, so it happens once, when the
            // native control is first attached.
            if (e.OldElement == null)
            {
                var editText = Control;
                editText.OverScrollMode = OverScrollMode.Always;
                editText.ScrollBarStyle = ScrollbarStyles.InsideInset;
                editText.SetOnTouchListener(new DroidTouchListener());
                Control.VerticalScrollBarEnabled = true;
#pragma warning disable CS0618 // Type or member is obsolete
                Control.MovementMethod = ScrollingMovementMethod.Instance;
#pragma warning restore CS0618 // Type or member is obsolete
                Control.ScrollBarStyle = ScrollbarStyles.InsideInset;

                // Scrollbars must be initialized from styled attributes before they draw. The
                // empty attribute list still yields a TypedArray from the theme, which is recycled
                // right after use.
                TypedArray styledAttributes = Control.Context.Theme.ObtainStyledAttributes(new int[] { });
                InitializeScrollbars(styledAttributes);
                styledAttributes.Recycle();
            }
        }
    }
}
