/*
 * Adds touch gestures to the Xamarin.Forms box view in the same way as Touch.Grid, Frame and
 * ContentView: the fourteen gesture events are forwarded to one GestureHandler built on first use,
 * and the command and parameter properties use GestureHandler's BindableProperty keys.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
	public class BoxView : Xamarin.Forms.BoxView, IWithTouch
	{
        GestureHandler gestureHandler;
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

        public ICommand DownCommand
        {
            set { SetValue(GestureHandler.DownCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.DownCommandProperty); }
        }

        public static readonly BindableProperty DownCommandProperty = GestureHandler.DownCommandProperty;

        public static readonly BindableProperty DownCommandParameterProperty = GestureHandler.DownCommandParameterProperty;

        public object DownCommandParameter
        {
            set { SetValue(GestureHandler.DownCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.DownCommandParameterProperty); }
        }

        public ICommand UpCommand
        {
            set { SetValue(GestureHandler.UpCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.UpCommandProperty); }

        }
        public static readonly BindableProperty UpCommandProperty = GestureHandler.UpCommandProperty;

        public static readonly BindableProperty UpCommandParameterProperty = GestureHandler.UpCommandParameterProperty;

        public object UpCommandParameter
        {
            set { SetValue(GestureHandler.UpCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.UpCommandParameterProperty); }
        }

        public ICommand TappingCommand
        {
            set { SetValue(GestureHandler.TappingCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.TappingCommandProperty); }
        }

        public static readonly BindableProperty TappingCommandProperty = GestureHandler.TappingCommandProperty;

        public static readonly BindableProperty TappingCommandParameterProperty =
            GestureHandler.TappingCommandParameterProperty;

        public object TappingCommandParameter
        {
            set { SetValue(GestureHandler.TappingCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.TappingCommandParameterProperty); }
        }

        public ICommand TappedCommand
        {
            set { SetValue(GestureHandler.TappedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.TappedCommandProperty); }
        }
        
        public static readonly BindableProperty TappedCommandProperty = GestureHandler.TappedCommandProperty;

        public static readonly BindableProperty TappedCommandParameterProperty =
            GestureHandler.TappedCommandParameterProperty;

        public object TappedCommandParameter
        {
            set { SetValue(GestureHandler.TappedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.TappedCommandParameterProperty); }
        }

        public ICommand DoubleTappedCommand
        {
            set { SetValue(GestureHandler.DoubleTappedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.DoubleTappedCommandProperty); }
        }

        public static readonly BindableProperty DoubleTappedCommandProperty = GestureHandler.DoubleTappedCommandProperty;

        public static readonly BindableProperty DoubleTappedCommandParameterProperty =
            GestureHandler.DoubleTappedCommandParameterProperty;

        public object DoubleTappedCommandParameter
        {
            set { SetValue(GestureHandler.DoubleTappedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.DoubleTappedCommandParameterProperty); }
        }

        public ICommand LongPressingCommand
        {
            set { SetValue(GestureHandler.LongPressingCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.LongPressingCommandProperty); }
        }

        public static readonly BindableProperty LongPressingCommandProperty = GestureHandler.LongPressingCommandProperty;

        public static readonly BindableProperty LongPressingCommandParameterProperty =
            GestureHandler.LongPressingCommandParameterProperty;

        public object LongPressingCommandParameter
        {
            set { SetValue(GestureHandler.LongPressingCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.LongPressingCommandParameterProperty); }
        }

        public ICommand LongPressedCommand
        {
            set { SetValue(GestureHandler.LongPressedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.LongPressedCommandProperty); }
        }

        public static readonly BindableProperty LongPressedCommandProperty = GestureHandler.LongPressedCommandProperty;

        public static readonly BindableProperty LongPressedCommandParameterProperty =
            GestureHandler.LongPressedCommandParameterProperty;

        public object LongPressedCommandParameter
        {
            set { SetValue(GestureHandler.LongPressedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.LongPressedCommandParameterProperty); }
        }

        public ICommand PinchingCommand
        {
            set { SetValue(GestureHandler.PinchingCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.PinchingCommandProperty); }
        }

        public static readonly BindableProperty PinchingCommandProperty = GestureHandler.PinchingCommandProperty;

        public static readonly BindableProperty PinchingCommandParameterProperty =
            GestureHandler.PinchingCommandParameterProperty;

        public object PinchingCommandParameter
        {
            set { SetValue(GestureHandler.PinchingCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.PinchingCommandParameterProperty); }
        }

        public ICommand PinchedCommand
        {
            set { SetValue(GestureHandler.PinchedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.PinchedCommandProperty); }
        }

        public static readonly BindableProperty PinchedCommandProperty = GestureHandler.PinchedCommandProperty;

        public static readonly BindableProperty PinchedCommandParameterProperty =
            GestureHandler.PinchedCommandParameterProperty;

        public object PinchedCommandParameter
        {
            set { SetValue(GestureHandler.PinchedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.PinchedCommandParameterProperty); }
        }

        public ICommand PanningCommand
        {
            set { SetValue(GestureHandler.PanningCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.PanningCommandProperty); }
        }

        public static readonly BindableProperty PanningCommandProperty = GestureHandler.PanningCommandProperty;

        public static readonly BindableProperty PanningCommandParameterProperty =
            GestureHandler.PanningCommandParameterProperty;

        public object PanningCommandParameter
        {
            set { SetValue(GestureHandler.PanningCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.PanningCommandParameterProperty); }
        }

        public ICommand PannedCommand
        {
            set { SetValue(GestureHandler.PannedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.PannedCommandProperty); }
        }

        public static readonly BindableProperty PannedCommandProperty = GestureHandler.PannedCommandProperty;

        public static readonly BindableProperty PannedCommandParameterProperty =
            GestureHandler.PannedCommandParameterProperty;

        public object PannedCommandParameter
        {
            set { SetValue(GestureHandler.PannedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.PannedCommandParameterProperty); }
        }

        public ICommand SwipedCommand
        {
            set { SetValue(GestureHandler.SwipedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.SwipedCommandProperty); }
        }

        public static readonly BindableProperty SwipedCommandProperty = GestureHandler.SwipedCommandProperty;

        public static readonly BindableProperty SwipedCommandParameterProperty =
            GestureHandler.SwipedCommandParameterProperty;

        public object SwipedCommandParameter
        {
            set { SetValue(GestureHandler.SwipedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.SwipedCommandParameterProperty); }
        }

        public ICommand RotatingCommand
        {
            set { SetValue(GestureHandler.RotatingCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.RotatingCommandProperty); }
        }

        public static readonly BindableProperty RotatingCommandProperty = GestureHandler.RotatingCommandProperty;

        public static readonly BindableProperty RotatingCommandParameterProperty =
            GestureHandler.RotatingCommandParameterProperty;

        public object RotatingCommandParameter
        {
            set { SetValue(GestureHandler.RotatingCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.RotatingCommandParameterProperty); }
        }

        public ICommand RotatedCommand
        {
            set { SetValue(GestureHandler.RotatedCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.RotatedCommandProperty); }
        }

        public static readonly BindableProperty RotatedCommandProperty = GestureHandler.RotatedCommandProperty;

        public static readonly BindableProperty RotatedCommandParameterProperty =
            GestureHandler.RotatedCommandParameterProperty;

        public object RotatedCommandParameter
        {
            set { SetValue(GestureHandler.RotatedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.RotatedCommandParameterProperty); }
        }
        #endregion Commands

        #region Events
        public event EventHandler<TapEventArgs> DoubleTapped
        {
            add
            {
                GestureHandler.DoubleTapped += value;
                OnPropertyChanged(nameof(DoubleTapped));
            }
            remove
            {
                GestureHandler.DoubleTapped -= value;
                OnPropertyChanged(nameof(DoubleTapped));
            }
        }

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

        public event EventHandler<LongPressEventArgs> LongPressed
        {
            add
            {
                GestureHandler.LongPressed += value;
                OnPropertyChanged(nameof(LongPressed));
            }
            remove
            {
                GestureHandler.LongPressed -= value;
                OnPropertyChanged(nameof(LongPressed));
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

        public event EventHandler<PanEventArgs> Panned
        {
            add
            {
                GestureHandler.Panned += value;
                OnPropertyChanged(nameof(Panned));
            }
            remove
            {
                GestureHandler.Panned -= value;
                OnPropertyChanged(nameof(Panned));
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

        public event EventHandler<PinchEventArgs> Pinched
        {
            add
            {
                GestureHandler.Pinched += value;
                OnPropertyChanged(nameof(Pinched));
            }
            remove
            {
                GestureHandler.Pinched -= value;
                OnPropertyChanged(nameof(Pinched));
            }
        }

        public event EventHandler<PinchEventArgs> Pinching
        {
            add
            {
                GestureHandler.Pinching += value;
                OnPropertyChanged(nameof(Pinching));
            }
            remove
            {
                GestureHandler.Pinching -= value;
                OnPropertyChanged(nameof(Pinching));
            }
        }

        public event EventHandler<RotateEventArgs> Rotated
        {
            add
            {
                GestureHandler.Rotated += value;
                OnPropertyChanged(nameof(Rotated));
            }
            remove
            {
                GestureHandler.Rotated -= value;
                OnPropertyChanged(nameof(Rotated));
            }
        }

        public event EventHandler<RotateEventArgs> Rotating
        {
            add
            {
                GestureHandler.Rotating += value;
                OnPropertyChanged(nameof(Rotating));
            }
            remove
            {
                GestureHandler.Rotating -= value;
                OnPropertyChanged(nameof(Rotating));
            }
        }

        public event EventHandler<SwipeEventArgs> Swiped
        {
            add
            {
                GestureHandler.Swiped += value;
                OnPropertyChanged(nameof(Swiped));
            }
            remove
            {
                GestureHandler.Swiped -= value;
                OnPropertyChanged(nameof(Swiped));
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
