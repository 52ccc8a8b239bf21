/*
 * Lets touch gestures on a Xamarin.Forms frame be handled either through C# events or through
 * bindable commands. Each event accessor hands the subscription to a GestureHandler, which is
 * built lazily for this instance, and then raises PropertyChanged with the event's name. The
 * static constructor republishes GestureHandler's BindableProperty objects as fields of this
 * class. Each command and parameter property reads and writes those same objects in this frame's
 * own value store. Setting or reading commands never creates the handler. Only reading the
 * GestureHandler property does, and every event add or remove reads it.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
    /// <summary>
    /// Meets IWithTouch by exposing a GestureHandler that is constructed with this frame. The frame
    /// also holds, as bindable values, every command and parameter the gesture properties expose.
    /// </summary>
    public class Frame : Xamarin.Forms.Frame, IWithTouch
    {
        /// <summary>
        /// Null until the GestureHandler property is first read, and never reset afterwards, so one
        /// frame keeps a single handler for its whole lifetime.
        /// </summary>
        private GestureHandler gestureHandler;
        /// <summary>
        /// Has no initializer. The static constructor fills it with the very instance held by
        /// GestureHandler, so Frame.DownCommandProperty and GestureHandler.DownCommandProperty are
        /// one BindableProperty object.
        /// </summary>
        public static readonly BindableProperty DownCommandProperty;
        /// <summary>
        /// Each CommandParameter field pairs with the command field just above it. Its value is
        /// typed as object and is never cast by this class.
        /// </summary>
        public static readonly BindableProperty DownCommandParameterProperty;
        public static readonly BindableProperty UpCommandProperty;
        public static readonly BindableProperty UpCommandParameterProperty;
        public static readonly BindableProperty TappingCommandProperty;
        public static readonly BindableProperty TappingCommandParameterProperty;
        public static readonly BindableProperty TappedCommandProperty;
        public static readonly BindableProperty TappedCommandParameterProperty;
        public static readonly BindableProperty DoubleTappedCommandProperty;
        public static readonly BindableProperty DoubleTappedCommandParameterProperty;
        public static readonly BindableProperty LongPressingCommandProperty;
        public static readonly BindableProperty LongPressingCommandParameterProperty;
        public static readonly BindableProperty LongPressedCommandProperty;
        public static readonly BindableProperty LongPressedCommandParameterProperty;
        /// <summary>
        /// Pinch, pan and rotate have both an -ing and an -ed command pair, like long press and
        /// tap. Swipe has only the -ed pair, and Down and Up have neither suffix.
        /// </summary>
        public static readonly BindableProperty PinchingCommandProperty;
        public static readonly BindableProperty PinchingCommandParameterProperty;
        public static readonly BindableProperty PinchedCommandProperty;
        public static readonly BindableProperty PinchedCommandParameterProperty;
        public static readonly BindableProperty PanningCommandProperty;
        public static readonly BindableProperty PanningCommandParameterProperty;
        public static readonly BindableProperty PannedCommandProperty;
        public static readonly BindableProperty PannedCommandParameterProperty;
        public static readonly BindableProperty SwipedCommandProperty;
        public static readonly BindableProperty SwipedCommandParameterProperty;
        public static readonly BindableProperty RotatingCommandProperty;
        public static readonly BindableProperty RotatingCommandParameterProperty;
        public static readonly BindableProperty RotatedCommandProperty;
        public static readonly BindableProperty RotatedCommandParameterProperty;


        /// <summary>
        /// The add reads the GestureHandler property, so the first subscription to any gesture
        /// event creates the handler. The add then raises PropertyChanged named DoubleTapped, so
        /// listeners on this frame learn that the subscribers changed.
        /// </summary>
        public event EventHandler<TapEventArgs> DoubleTapped
        {
            add
            {
                GestureHandler.DoubleTapped += value;
                OnPropertyChanged(nameof(DoubleTapped));
            }
            // Removal also reads the GestureHandler property, so it creates the handler if nothing
            // has subscribed yet. The notification is raised unconditionally after the removal.
            remove
            {
                GestureHandler.DoubleTapped -= value;
                OnPropertyChanged(nameof(DoubleTapped));
            }
        }

        /// <summary>
        /// Down and Up share DownUpEventArgs, so a single handler method can be attached to both
        /// events.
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

        /// <summary>
        /// LongPressed and LongPressing share LongPressEventArgs but forward to two separate
        /// handler events. Subscribing to one never delivers the other.
        /// </summary>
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

        /// <summary>
        /// As with every gesture event here, the delegate itself is stored only in the handler.
        /// This frame keeps no list of subscribers, so there is nothing to clear on the frame.
        /// </summary>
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

        /// <summary>
        /// Pinched and Pinching both carry PinchEventArgs. Their accessors differ only in which
        /// handler event they forward to and which name they report.
        /// </summary>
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

        /// <summary>
        /// Rotated and Rotating follow the same add-then-notify order. The handler event is updated
        /// before PropertyChanged fires, so a listener reacting to the notification already sees
        /// the new subscription.
        /// </summary>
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

        /// <summary>
        /// Swiped has no Swiping counterpart, matching the single SwipedCommand pair.
        /// </summary>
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

        /// <summary>
        /// Tapped, Tapping and DoubleTapped all use TapEventArgs, yet each forwards to its own
        /// handler event.
        /// </summary>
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

        /// <summary>
        /// Up is the last forwarded event. Like the rest, it raises PropertyChanged on both add and
        /// remove.
        /// </summary>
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

        /// <summary>
        /// Does no work, and a public parameterless constructor is what XAML uses to create the
        /// control. Creating the handler is deferred to the first read of GestureHandler, so a
        /// frame whose GestureHandler is never read never allocates one.
        /// </summary>
        public Frame()
        {

        }


        /// <summary>
        /// Runs before any static field of Frame is used. In this static context the name
        /// GestureHandler can only mean the type. Each line therefore copies a reference to an
        /// existing BindableProperty rather than creating one, and this class registers no
        /// properties of its own.
        /// </summary>
        static Frame()
        {
            DownCommandProperty = GestureHandler.DownCommandProperty;
            DownCommandParameterProperty = GestureHandler.DownCommandParameterProperty;
            UpCommandProperty = GestureHandler.UpCommandProperty;
            UpCommandParameterProperty = GestureHandler.UpCommandParameterProperty;
            TappingCommandProperty = GestureHandler.TappingCommandProperty;
            TappingCommandParameterProperty = GestureHandler.TappingCommandParameterProperty;
            TappedCommandProperty = GestureHandler.TappedCommandProperty;
            TappedCommandParameterProperty = GestureHandler.TappedCommandParameterProperty;
            DoubleTappedCommandProperty = GestureHandler.DoubleTappedCommandProperty;
            DoubleTappedCommandParameterProperty = GestureHandler.DoubleTappedCommandParameterProperty;
            LongPressingCommandProperty = GestureHandler.LongPressingCommandProperty;
            LongPressingCommandParameterProperty = GestureHandler.LongPressingCommandParameterProperty;
            LongPressedCommandProperty = GestureHandler.LongPressedCommandProperty;
            LongPressedCommandParameterProperty = GestureHandler.LongPressedCommandParameterProperty;
            PinchingCommandProperty = GestureHandler.PinchingCommandProperty;
            PinchingCommandParameterProperty = GestureHandler.PinchingCommandParameterProperty;
            PinchedCommandProperty = GestureHandler.PinchedCommandProperty;
            PinchedCommandParameterProperty = GestureHandler.PinchedCommandParameterProperty;
            PanningCommandProperty = GestureHandler.PanningCommandProperty;
            PanningCommandParameterProperty = GestureHandler.PanningCommandParameterProperty;
            PannedCommandProperty = GestureHandler.PannedCommandProperty;
            PannedCommandParameterProperty = GestureHandler.PannedCommandParameterProperty;
            SwipedCommandProperty = GestureHandler.SwipedCommandProperty;
            SwipedCommandParameterProperty = GestureHandler.SwipedCommandParameterProperty;
            RotatingCommandProperty = GestureHandler.RotatingCommandProperty;
            RotatingCommandParameterProperty = GestureHandler.RotatingCommandParameterProperty;
            RotatedCommandProperty = GestureHandler.RotatedCommandProperty;
            RotatedCommandParameterProperty = GestureHandler.RotatedCommandParameterProperty;
        }


        /// <summary>
        /// Stored on this frame through GetValue and SetValue, so a binding set on the frame
        /// supplies the command. Only a static member of GestureHandler is accessed here, so the
        /// name resolves to the type and the handler is not built. The cast gives null for a null
        /// value and throws InvalidCastException for a value that is not an ICommand.
        /// </summary>
        public ICommand DoubleTappedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.DoubleTappedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.DoubleTappedCommandProperty, value);
            }
        }

        /// <summary>
        /// Returned without a cast, so any object stored under the parameter property comes back as
        /// object.
        /// </summary>
        public object DoubleTappedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.DoubleTappedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.DoubleTappedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Example: after frame.DownCommand = cmd, GetValue(Frame.DownCommandProperty) also returns
        /// cmd. The static constructor made Frame.DownCommandProperty and
        /// GestureHandler.DownCommandProperty the same object.
        /// </summary>
        public ICommand DownCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.DownCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.DownCommandProperty, value);
            }
        }

        /// <summary>
        /// Which parameter accompanies a command is decided purely by which property pair it sits
        /// in. Nothing here links DownCommandParameter to DownCommand beyond the names of the two
        /// properties.
        /// </summary>
        public object DownCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.DownCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.DownCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Creates the handler on first read and passes it this frame. Every later read returns
        /// that same instance, so all event subscriptions made through this frame land on one
        /// handler. Every event add and remove reads this property, which is how the first
        /// subscription triggers creation.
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

        /// <summary>
        /// LongPressedCommand and LongPressingCommand are separate properties, each with its own
        /// parameter, so the commands for the two long-press events can differ. Setting one leaves
        /// the other unset.
        /// </summary>
        public ICommand LongPressedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.LongPressedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.LongPressedCommandProperty, value);
            }
        }

        public object LongPressedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.LongPressedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.LongPressedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes the shared LongPressingCommandProperty instance. The value lives on
        /// this frame and not on the handler object.
        /// </summary>
        public ICommand LongPressingCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.LongPressingCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.LongPressingCommandProperty, value);
            }
        }

        public object LongPressingCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.LongPressingCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.LongPressingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// PannedCommand and PanningCommand each need their own parameter property. A value set on
        /// PannedCommandParameter is not visible through PanningCommandParameter.
        /// </summary>
        public ICommand PannedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.PannedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.PannedCommandProperty, value);
            }
        }

        public object PannedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.PannedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.PannedCommandParameterProperty, value);
            }
        }

        public ICommand PanningCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.PanningCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.PanningCommandProperty, value);
            }
        }

        public object PanningCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.PanningCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.PanningCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Same pattern for the Pinched pair: the command lives in the frame's bindable store under
        /// GestureHandler.PinchedCommandProperty.
        /// </summary>
        public ICommand PinchedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.PinchedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.PinchedCommandProperty, value);
            }
        }

        public object PinchedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.PinchedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.PinchedCommandParameterProperty, value);
            }
        }

        public ICommand PinchingCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.PinchingCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.PinchingCommandProperty, value);
            }
        }

        public object PinchingCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.PinchingCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.PinchingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// RotatedCommand and RotatingCommand follow the same shared-property pattern. Binding
        /// either in XAML on the frame writes to the object reached through
        /// Frame.RotatedCommandProperty or Frame.RotatingCommandProperty.
        /// </summary>
        public ICommand RotatedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.RotatedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.RotatedCommandProperty, value);
            }
        }

        public object RotatedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.RotatedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.RotatedCommandParameterProperty, value);
            }
        }

        public ICommand RotatingCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.RotatingCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.RotatingCommandProperty, value);
            }
        }

        public object RotatingCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.RotatingCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.RotatingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// The only swipe command. There is no SwipingCommand property or field, mirroring the lone
        /// Swiped event.
        /// </summary>
        public ICommand SwipedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.SwipedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.SwipedCommandProperty, value);
            }
        }

        public object SwipedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.SwipedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.SwipedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// TappedCommand, TappingCommand and DoubleTappedCommand are three independent slots.
        /// Setting one leaves the others at their stored values.
        /// </summary>
        public ICommand TappedCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.TappedCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.TappedCommandProperty, value);
            }
        }

        public object TappedCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.TappedCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.TappedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// The getter casts like every command getter here, so a non-ICommand value stored under
        /// TappingCommandProperty throws on read rather than on write.
        /// </summary>
        public ICommand TappingCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.TappingCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.TappingCommandProperty, value);
            }
        }

        public object TappingCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.TappingCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.TappingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// UpCommand and DownCommand use separate properties, so the Down and Up events can run
        /// different commands.
        /// </summary>
        public ICommand UpCommand
        {
            get
            {
                return (ICommand)GetValue(GestureHandler.UpCommandProperty);
            }
            set
            {
                SetValue(GestureHandler.UpCommandProperty, value);
            }
        }

        /// <summary>
        /// The last parameter property. Like the others, it has no cast, and its value is stored on
        /// this frame.
        /// </summary>
        public object UpCommandParameter
        {
            get
            {
                return GetValue(GestureHandler.UpCommandParameterProperty);
            }
            set
            {
                SetValue(GestureHandler.UpCommandParameterProperty, value);
            }
        }
    }
}
