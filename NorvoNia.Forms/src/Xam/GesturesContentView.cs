/*
 * A touch content view whose Tapped event has the older XamTapEventArgs signature. Its handlers are
 * raised from the Tapped gesture of the underlying Touch.ContentView, so taps reach it through the
 * same GestureHandler as every other touch view.
 */
using System;
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class GesturesContentView : NorvoNia.Touch.ContentView
    {
        EventHandler<XamTapEventArgs> tapped;

        public new event EventHandler<XamTapEventArgs> Tapped
        {
            add
            {
                if (tapped == null)
                    base.Tapped += OnTouchTapped;
                tapped += value;
            }
            remove
            {
                tapped -= value;
                if (tapped == null)
                    base.Tapped -= OnTouchTapped;
            }
        }

        void OnTouchTapped(object sender, TapEventArgs e)
        {
            tapped?.Invoke(this, new XamTapEventArgs());
        }
    }
}
