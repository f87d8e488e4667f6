/*
 * Pinch-to-zoom container that scales its Content from the top-left anchor and never lets it
 * shrink below its original size. Started records the content's scale and moves the anchor to 0,0.
 * Each Running update grows the scale and shifts the translation so the pinched point stays in
 * place, clamped so that the content still covers the view. Completed saves the translation as the
 * offsets for the next gesture.
 */
using System;
using Xamarin.Forms;

namespace Acupuncture_Assistant.Views
{
    public class ZoomableContentView : ContentView
    {
        double xOffset;
        double yOffset;
        double startScale = 0;
        double currentScale = 0;

        public ZoomableContentView()
        {
            var pinchGesture = new PinchGestureRecognizer();
            pinchGesture.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinchGesture);
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Running)
            {
                // e.Scale is the change since the last update, so with startScale 1 and e.Scale
                // 1.1 the scale grows by 0.1.
                currentScale += (e.Scale - 1) * startScale;
                currentScale = Math.Max(1, currentScale);

                double renderedX = Content.X + xOffset;
                // Turns the screen-relative pinch origin into a fraction of the content's unscaled
                // size, allowing for its current offset.
                double deltaX = renderedX / Width;
                double deltaWidth = Width / (Content.Width * startScale);
                double originX = (e.ScaleOrigin.X - deltaX) * deltaWidth;

                double renderedY = Content.Y + yOffset;
                double deltaY = renderedY / Height;
                double deltaHeight = Height / (Content.Height * startScale);
                double originY = (e.ScaleOrigin.Y - deltaY) * deltaHeight;

                double targetX = xOffset - (originX * Content.Width) * (currentScale - startScale);
                double targetY = yOffset - (originY * Content.Height) * (currentScale - startScale);

                // With a content width of 200 and a scale of 2, the translation is kept within the
                // range -200 to 0.
                Content.TranslationX = Clamp(targetX, -Content.Width * (currentScale - 1), 0);
                Content.TranslationY = Clamp(targetY, -Content.Height * (currentScale - 1), 0);
                Content.Scale = currentScale;
            }


            if (e.Status == GestureStatus.Completed)
            {
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;
            }

            if (e.Status == GestureStatus.Started)
            {
                startScale = Content.Scale;
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }
        }

        /// <summary>
        /// The minimum is checked first, then the maximum; otherwise the value passes through
        /// unchanged.
        /// </summary>
        T Clamp<T>(T value, T minimum, T maximum) where T : IComparable
        {
            if (value.CompareTo(minimum) < 0)
            {
                return minimum;
            }
            return ((value.CompareTo(maximum) > 0) ? maximum : value);
        }
    }
}
