/*
 * Adds touch gestures to the Xamarin.Forms stack layout in the same way as Touch.Grid, Frame and
 * ContentView: the gesture events its users listen to (Down, Up, Tapping, Tapped, LongPressing,
 * Panning) are forwarded to one GestureHandler built on first use, and the parameters that
 * IWithTouch asks for (which the XAML binds) use GestureHandler's BindableProperty keys.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
	/// <summary>
	/// Derives from the Xamarin.Forms stack layout, so children and layout behave as usual; it adds
	/// only gesture events and the two command parameters that IWithTouch requires.
	/// </summary>
	public class StackLayout : Xamarin.Forms.StackLayout, IWithTouch
	{
        GestureHandler gestureHandler;
        /// <summary>
        /// Built on first read and then kept, so the first event subscription or parameter access
        /// creates the handler with this layout as its view; later reads return the same instance,
        /// which keeps every subscription on one handler.
        /// </summary>
        public GestureHandler GestureHandler
        {
            get
            {
                if (gestureHandler == null)
                {
                    gestureHandler = new GestureHandler(this);
                }
                return gestureHandler;
            }
        }

        #region Commands

        /// <summary>
        /// Re-exposes GestureHandler's key under the usual &lt;Name&gt;Property name on this type
        /// so XAML bindings to DownCommandParameter resolve here; SetValue and GetValue store the
        /// value on this layout, not on the handler.
        /// </summary>
        public static readonly BindableProperty DownCommandParameterProperty = GestureHandler.DownCommandParameterProperty;

        public object DownCommandParameter
        {
            set { SetValue(GestureHandler.DownCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.DownCommandParameterProperty); }
        }

        /// <summary>
        /// Same key sharing for TappedCommandParameter; the accessors below use
        /// GestureHandler.TappedCommandParameterProperty directly, which is the same object as this
        /// field.
        /// </summary>
        public static readonly BindableProperty TappedCommandParameterProperty =
            GestureHandler.TappedCommandParameterProperty;

        public object TappedCommandParameter
        {
            set { SetValue(GestureHandler.TappedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.TappedCommandParameterProperty); }
        }
        #endregion Commands

        #region Events
        /// <summary>
        /// Each event accessor passes the subscriber straight to the matching GestureHandler event
        /// and then raises PropertyChanged with the event's name, so PropertyChanged listeners see
        /// every add and every remove.
        /// </summary>
        public event EventHandler<DownUpEventArgs> Down
        {
            add
            {
                GestureHandler.Down += value;
                OnPropertyChanged(nameof(Down));
            }
            remove
            {
                GestureHandler.Down -= value;
                OnPropertyChanged(nameof(Down));
            }
        }

        public event EventHandler<LongPressEventArgs> LongPressing
        {
            add
            {
                GestureHandler.LongPressing += value;
                OnPropertyChanged(nameof(LongPressing));
            }
            remove
            {
                GestureHandler.LongPressing -= value;
                OnPropertyChanged(nameof(LongPressing));
            }
        }

        public event EventHandler<PanEventArgs> Panning
        {
            add
            {
                GestureHandler.Panning += value;
                OnPropertyChanged(nameof(Panning));
            }
            remove
            {
                GestureHandler.Panning -= value;
                OnPropertyChanged(nameof(Panning));
            }
        }

        public event EventHandler<TapEventArgs> Tapped
        {
            add
            {
                GestureHandler.Tapped += value;
                OnPropertyChanged(nameof(Tapped));
            }
            remove
            {
                GestureHandler.Tapped -= value;
                OnPropertyChanged(nameof(Tapped));
            }
        }

        /// <summary>
        /// Tapping and Tapped share TapEventArgs, as Down and Up share DownUpEventArgs; when each
        /// one fires is up to GestureHandler, this accessor only forwards subscriptions.
        /// </summary>
        public event EventHandler<TapEventArgs> Tapping
        {
            add
            {
                GestureHandler.Tapping += value;
                OnPropertyChanged(nameof(Tapping));
            }
            remove
            {
                GestureHandler.Tapping -= value;
                OnPropertyChanged(nameof(Tapping));
            }
        }

        public event EventHandler<DownUpEventArgs> Up
        {
            add
            {
                GestureHandler.Up += value;
                OnPropertyChanged(nameof(Up));
            }
            remove
            {
                GestureHandler.Up -= value;
                OnPropertyChanged(nameof(Up));
            }
        }
        #endregion Events
		
		
    }
}
