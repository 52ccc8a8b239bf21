/*
 * Gesture arguments that the Android touch effect hands to GestureHandler: taps, long presses and
 * pans (their distances from the previous pan of the gesture), each with the touch points in
 * device-independent units relative to the view and the view's position on screen.
 */
using Android.Views;
using Xamarin.Forms;
using View = Android.Views.View;

namespace NorvoNia.Touch.Droid.EventArgs
{
    public static class AndroidTouches
    {
        /// <summary>
        /// Every pointer of the event in device-independent units, relative to the view.
        /// </summary>
        public static Point[] Of(MotionEvent current)
        {
            var touches = new Point[current.PointerCount];
            for (int i = 0; i < current.PointerCount; i++)
            {
                touches[i] = DIP.ToPoint(current.GetX(i), current.GetY(i));
            }
            return touches;
        }

        public static Rectangle PositionOf(View view)
        {
            if (view == null)
                return Rectangle.Zero;
            var location = new int[2];
            view.GetLocationOnScreen(location);
            return DIP.ToRectangle(location[0], location[1], view.Width, view.Height);
        }
    }

    public class AndroidTapEventArgs : TapEventArgs
    {
        public AndroidTapEventArgs(Point[] touches, Rectangle viewPosition, int numberOfTaps)
        {
            Touches = touches;
            ViewPosition = viewPosition;
            NumberOfTaps = numberOfTaps;
        }
    }

    public class AndroidLongPressEventArgs : LongPressEventArgs
    {
        public AndroidLongPressEventArgs(Point[] touches, Rectangle viewPosition, long duration, bool cancelled = false)
        {
            Touches = touches;
            ViewPosition = viewPosition;
            NumberOfTaps = 1;
            Duration = duration;
            Cancelled = cancelled;
        }
    }

    public class AndroidPanEventArgs : PanEventArgs
    {
        public AndroidPanEventArgs(Point[] touches, Rectangle viewPosition, PanEventArgs previous, Point velocity)
        {
            Touches = touches;
            ViewPosition = viewPosition;
            Velocity = velocity;
            CalculateDistances(previous);
        }
    }
}
