/*
 * Watches a view's global layout passes and reports the on-screen keyboard height to a NiftyPage.
 * The constructor subscribes to the view's tree observer right away. Every layout pass then
 * recomputes the height and calls KeyboardResized, which sends 0 when the gap is below the
 * threshold. Release unsubscribes and drops both references.
 */
using System;
using Android.Graphics;
using Android.Views;
using NorvoNia.Libs.Droid.Renderers;
using NorvoNia.Xam.Android;
using Xamarin.Forms.Platform.Android;

namespace NorvoNia.Xam.Android.Renderers
{
    public class MyLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        View _view;
        NiftyPage _control;

        /// <summary>
        /// Release must run only once: a second call finds _view null and throws.
        /// </summary>
        public void Release()
        {
            _view.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            _view = null;
            _control = null;
        }

        public MyLayoutListener(View view, NiftyPage control)
        {
            _view = view;
            _control = control;
            _view.ViewTreeObserver.AddOnGlobalLayoutListener(this);
        }

        public void OnGlobalLayout()
        {
            // After Release, _control is null, so any layout callback that is still queued does
            // nothing.
            if (_control == null)
                return;
            _control.KeyboardResized(KeyboardSize(_view));
        }

        double KeyboardSize(View rootView)
        {

            int MinKeyboardHeightDP = 100;
            Rect r = new Rect();
            try
            {
                rootView.GetWindowVisibleDisplayFrame(r);
                global::Android.Util.DisplayMetrics metrics = rootView.Resources.DisplayMetrics;
                int heightDiff = rootView.Bottom - r.Bottom;
                /* Threshold size: dp to pixels, multiply with display density */
                if (heightDiff > ((float)MinKeyboardHeightDP) * (metrics.Density))
                {
                    // Unlike the renderer's version, the dp height is not truncated: 801 px at
                    // density 2.5 gives 320.4.
                    return heightDiff / (metrics.Density);
                }

                return 0;

            }
            catch (Exception e) { }
            return 0;

        }


    }
}
