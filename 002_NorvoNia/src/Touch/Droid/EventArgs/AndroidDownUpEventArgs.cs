/*
 * Down/up arguments built from an Android MotionEvent: every pointer of the event as a touch point
 * in device-independent units relative to the view, the view's position on screen, and the
 * pointers that triggered the event (the one that went down or up, or all of them on a first down,
 * last up or cancel).
 */
using System.Linq;
using Android.Views;
using Xamarin.Forms;
using View = Android.Views.View;

namespace NorvoNia.Touch.Droid.EventArgs
{
    public class AndroidDownUpEventArgs : DownUpEventArgs
    {
        public AndroidDownUpEventArgs(MotionEvent current, View view)
        {
            Cancelled = current.ActionMasked == MotionEventActions.Cancel;

            var touches = new Point[current.PointerCount];
            for (int i = 0; i < current.PointerCount; i++)
            {
                touches[i] = DIP.ToPoint(current.GetX(i), current.GetY(i));
            }
            Touches = touches;

            if (current.ActionMasked == MotionEventActions.PointerDown || current.ActionMasked == MotionEventActions.PointerUp)
            {
                TriggeringTouches = new[] { current.ActionIndex };
            }
            else
            {
                TriggeringTouches = Enumerable.Range(0, current.PointerCount).ToArray();
            }

            if (view != null)
            {
                var location = new int[2];
                view.GetLocationOnScreen(location);
                ViewPosition = DIP.ToRectangle(location[0], location[1], view.Width, view.Height);
            }
        }
    }
}
