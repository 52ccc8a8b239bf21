/*
 * Android touch plumbing for shared gesture handling. DIP turns raw pixel values into
 * density-independent units. DownUpGestureDetector sorts MotionEvents into down and up groups and
 * forwards them to DownUpGestureListener. That listener wraps each event in AndroidDownUpEventArgs
 * and runs the shared IGestureListener callback on the thread pool, but only when the element's
 * gesture handler asks for that event kind. It always reports the touch as not handled. Settings
 * holds a process-wide swipe velocity threshold.
 */
using System;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Views;
using NorvoNia.Touch.Droid.EventArgs;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using EventArgs = System.EventArgs;
using MotionEvent = Android.Views.MotionEvent;
using View = Android.Views.View;

namespace NorvoNia.Touch.Droid
{
    public static class DIP
    {
        /// <summary>
        /// Read once from the application context when DIP is first used, so that context must
        /// exist by then.
        /// </summary>
        public static readonly float Density;
        static DIP()
        {
            Density = Android.App.Application.Context.Resources.DisplayMetrics.Density;
        }

        /// <summary>
        /// Divides by density: 300 px at density 3.0 becomes 100.
        /// </summary>
        public static Point ToPoint(double dipX, double dipY)
        {
            return new Point(dipX / Density, dipY / Density);
        }

        public static Rectangle ToRectangle(double dipX, double dipY, double dipWidth, double dipHeight)
        {
            return new Rectangle(dipX / Density, dipY / Density, dipWidth / Density, dipHeight / Density);
        }
    }

  

    class DownUpGestureDetector
    {
        protected readonly DownUpGestureListener Listener;

        internal DownUpGestureDetector(DownUpGestureListener listener)
        {
            Listener = listener;

        }

        public bool OnTouchEvent(MotionEvent e)
        {
            bool handled = false;
          
            // ActionMasked removes the pointer index, so a second finger's PointerDown or
            // PointerUp is routed like the first finger's Down or Up.
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    handled = Listener.OnDown(e);
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                case MotionEventActions.PointerUp:
                    handled = Listener.OnUp(e);
                    break;
                // Moves and outside touches fall through with handled left false.
                case MotionEventActions.Move:
                case MotionEventActions.Outside:
                    break;

            }

            return handled;
        }

    }

    class DownUpGestureListener : Java.Lang.Object
    {
        readonly IWithTouch element;
        readonly View view;

        readonly IGestureListener listener;
        internal DownUpGestureListener(IWithTouch element, View view, IGestureListener listener)
        {
            this.element = element;
            this.view = view;
            this.listener = listener;
        }

        /// <summary>
        /// Used by the Java bridge to wrap an existing handle; element, view and listener stay null
        /// on this path.
        /// </summary>
        internal DownUpGestureListener(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
        }

        public bool OnDown(MotionEvent e)
        {
            if (element.GestureHandler.HandlesDown)
            {
                var args = new AndroidDownUpEventArgs(e, view);
                // The args are built on the calling thread, then the callback is queued on the
                // thread pool and its result is discarded, so the touch always reports false here.
                Task.Run(() => { return listener.OnDown(args); });
            }

            return false;
        }

        public bool OnUp(MotionEvent e)
        {
            if (element.GestureHandler.HandlesUp)
            {
                var args = new AndroidDownUpEventArgs(e, view);
                Task.Run(() => { return listener.OnUp(args); });
            }

            return false;
        }
    }

    public static class Settings
    {

        static Settings()
        {
            // Defaults to 0.1 the first time any Settings member is used; callers may overwrite it
            // at any time.
            SwipeVelocityThreshold = 0.1f;
        }

        public static float SwipeVelocityThreshold { get; set; }
    }
}
