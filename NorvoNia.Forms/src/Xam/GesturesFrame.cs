/*
 * A touch frame whose Tapped event has the older XamTapEventArgs signature. Its handlers are
 * raised from the Tapped gesture of the underlying Touch.Frame, so taps reach it through the
 * same GestureHandler as every other touch view. GesturesEventParameter holds a value for the
 * handlers, usually the bound item.
 */
using System;
using NorvoNia.Touch;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public class GesturesFrame : NorvoNia.Touch.Frame
    {
        public static readonly BindableProperty GesturesEventParameterProperty = BindableProperty.Create(
            nameof(GesturesEventParameter), typeof(object), typeof(GesturesFrame), null);

        public object GesturesEventParameter
        {
            get => GetValue(GesturesEventParameterProperty);
            set => SetValue(GesturesEventParameterProperty, value);
        }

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
