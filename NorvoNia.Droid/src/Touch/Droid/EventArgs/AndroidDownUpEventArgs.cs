/*
 * Down/up arguments built from an Android MotionEvent: every pointer of the event as a touch point
 * in device-independent units relative to the view, the view's position on screen, and the
 * pointers that triggered the event (the one that went down or up, or all of them on a first down,
 * last up or cancel).
 */
using System.Linq;
using Android.Views;
using View = Android.Views.View;

namespace NorvoNia.Touch.Droid.EventArgs
{
    public class AndroidDownUpEventArgs : DownUpEventArgs
    {
        public AndroidDownUpEventArgs(MotionEvent current, View view)
        {
            Cancelled = current.ActionMasked == MotionEventActions.Cancel;
            Touches = AndroidTouches.Of(current);
            ViewPosition = AndroidTouches.PositionOf(view);

            if (current.ActionMasked == MotionEventActions.PointerDown || current.ActionMasked == MotionEventActions.PointerUp)
            {
                TriggeringTouches = new[] { current.ActionIndex };
            }
            else
            {
                TriggeringTouches = Enumerable.Range(0, current.PointerCount).ToArray();
            }
        }
    }
}
