/*
 * Extends the platform drop-down picker with touch gestures: each gesture has an event, a command
 * and a command parameter. Commands and their parameters are stored as bindable values on the
 * picker itself. The keys for those values are the bindable property objects owned by
 * GestureHandler, and this class re-exposes them under its own name. Events are not stored here:
 * every subscription is forwarded to one GestureHandler, which is created the first time it is
 * needed and given this picker. Each subscribe or unsubscribe also raises a property-changed
 * notification under the event's name.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
    /// <summary>
    /// Inherits all selection behaviour from Xamarin.Forms.Picker unchanged. The gesture members
    /// all follow one pattern, so adding a gesture means adding a command, a parameter, two static
    /// aliases and a forwarding event.
    /// </summary>
    public class Picker : Xamarin.Forms.Picker, IWithTouch
    {
        /// <summary>
        /// Stays null until the GestureHandler property is first read. Only the event accessors and
        /// outside callers of that property cause it to be filled; the command properties never
        /// touch it.
        /// </summary>
        private GestureHandler gestureHandler;

        /// <summary>
        /// Reads and writes this picker's own bindable store, keyed by the shared property object,
        /// so a binding or style set on the picker lands in the same slot. Using the command does
        /// not create the handler.
        /// </summary>
        public System.Windows.Input.ICommand DoubleTappedCommand
        {
            get
            {
                // The cast is direct, so a stored value that is not an ICommand would throw here
                // rather than yield null.
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.DoubleTappedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.DoubleTappedCommandProperty, value);
            }
        }

        /// <summary>
        /// Stored as a plain object, so any value, including null, is accepted. It is paired with
        /// DoubleTappedCommand only by name and by the matching property key.
        /// </summary>
        public object DoubleTappedCommandParameter
        {
            get
            {
                // Inside this class, `GestureHandler` also names an instance property. Because the
                // member accessed here is static, C# binds the name to the type, so this line
                // never creates the handler instance.
                return base.GetValue(GestureHandler.DoubleTappedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.DoubleTappedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Same storage pattern as the other commands, keyed by GestureHandler.DownCommandProperty
        /// and set through base.SetValue on this picker.
        /// </summary>
        public System.Windows.Input.ICommand DownCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.DownCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.DownCommandProperty, value);
            }
        }

        /// <summary>
        /// Holds the companion value for DownCommand under its own key, independent of whether
        /// DownCommand is set.
        /// </summary>
        public object DownCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.DownCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.DownCommandParameterProperty, value);
            }
        }


        /// <summary>
        /// Creates the handler on first read and returns that same instance afterwards, so all
        /// event subscriptions attach to a single object. The picker passes itself to the
        /// constructor, which ties the handler to this control for its lifetime.
        /// </summary>
        public GestureHandler GestureHandler
        {
            get
            {
                // The null check is the only guard, and there is no locking, so the first read is
                // expected to happen on the thread that builds the control.
                if (gestureHandler == null)
                {
                    gestureHandler = new GestureHandler(this);
                }
                return gestureHandler;
            }
        }

        /// <summary>
        /// Bound to the LongPressed key. It is kept separate from LongPressingCommand below, so
        /// each can be bound independently.
        /// </summary>
        public System.Windows.Input.ICommand LongPressedCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.LongPressedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.LongPressedCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for LongPressedCommand; clearing one of the pair does not clear the
        /// other.
        /// </summary>
        public object LongPressedCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.LongPressedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.LongPressedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the LongPressing key and stored on this picker just like the other commands.
        /// </summary>
        public System.Windows.Input.ICommand LongPressingCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.LongPressingCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.LongPressingCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for LongPressingCommand, stored under its own bindable key.
        /// </summary>
        public object LongPressingCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.LongPressingCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.LongPressingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Panned key; a separate slot from PanningCommand.
        /// </summary>
        public System.Windows.Input.ICommand PannedCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.PannedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.PannedCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for PannedCommand.
        /// </summary>
        public object PannedCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.PannedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.PannedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Panning key, kept apart from the Panned slot above.
        /// </summary>
        public System.Windows.Input.ICommand PanningCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.PanningCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.PanningCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for PanningCommand.
        /// </summary>
        public object PanningCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.PanningCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.PanningCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Pinched key; a separate slot from PinchingCommand.
        /// </summary>
        public System.Windows.Input.ICommand PinchedCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.PinchedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.PinchedCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for PinchedCommand.
        /// </summary>
        public object PinchedCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.PinchedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.PinchedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Pinching key.
        /// </summary>
        public System.Windows.Input.ICommand PinchingCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.PinchingCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.PinchingCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for PinchingCommand.
        /// </summary>
        public object PinchingCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.PinchingCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.PinchingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Rotated key; a separate slot from RotatingCommand.
        /// </summary>
        public System.Windows.Input.ICommand RotatedCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.RotatedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.RotatedCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for RotatedCommand.
        /// </summary>
        public object RotatedCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.RotatedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.RotatedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Rotating key.
        /// </summary>
        public System.Windows.Input.ICommand RotatingCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.RotatingCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.RotatingCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for RotatingCommand.
        /// </summary>
        public object RotatingCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.RotatingCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.RotatingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Swiped key. Swipe has a single command, with no in-progress counterpart.
        /// </summary>
        public System.Windows.Input.ICommand SwipedCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.SwipedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.SwipedCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for SwipedCommand.
        /// </summary>
        public object SwipedCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.SwipedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.SwipedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Tapped key; a separate slot from TappingCommand and DoubleTappedCommand.
        /// </summary>
        public System.Windows.Input.ICommand TappedCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.TappedCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.TappedCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for TappedCommand.
        /// </summary>
        public object TappedCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.TappedCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.TappedCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Tapping key.
        /// </summary>
        public System.Windows.Input.ICommand TappingCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.TappingCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.TappingCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for TappingCommand.
        /// </summary>
        public object TappingCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.TappingCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.TappingCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Bound to the Up key, mirroring DownCommand.
        /// </summary>
        public System.Windows.Input.ICommand UpCommand
        {
            get
            {
                return (System.Windows.Input.ICommand)base.GetValue(NorvoNia.Touch.GestureHandler.UpCommandProperty);
            }
            set
            {
                base.SetValue(NorvoNia.Touch.GestureHandler.UpCommandProperty, value);
            }
        }

        /// <summary>
        /// Companion value for UpCommand.
        /// </summary>
        public object UpCommandParameter
        {
            get
            {
                return base.GetValue(GestureHandler.UpCommandParameterProperty);
            }
            set
            {
                base.SetValue(GestureHandler.UpCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Each static field holds the very same BindableProperty object that GestureHandler
        /// declares, not a new registration. Setting Picker.DownCommandProperty and setting the
        /// DownCommand property therefore write one slot. The fields let XAML and SetBinding find a
        /// `&lt;Name&gt;Property` member on this type. EditorBrowsable(Never) hides them from code
        /// completion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty DownCommandProperty = GestureHandler.DownCommandProperty;

        /// <summary>
        /// These initializers only copy references from GestureHandler's static fields. Those
        /// fields are set when GestureHandler's type initializer runs, which the CLR guarantees
        /// happens before they are read here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty DownCommandParameterProperty = GestureHandler.DownCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty UpCommandProperty = GestureHandler.UpCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty UpCommandParameterProperty = GestureHandler.UpCommandParameterProperty;

        /// <summary>
        /// Aliases for the single-tap pair follow, then double tap. The order of these declarations
        /// has no effect, because no initializer reads another field of this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty TappingCommandProperty = GestureHandler.TappingCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty TappingCommandParameterProperty = GestureHandler.TappingCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty TappedCommandProperty = GestureHandler.TappedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty TappedCommandParameterProperty = GestureHandler.TappedCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty DoubleTappedCommandProperty = GestureHandler.DoubleTappedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty DoubleTappedCommandParameterProperty = GestureHandler.DoubleTappedCommandParameterProperty;

        /// <summary>
        /// Long-press aliases: two commands, each with its parameter, matching the LongPressing and
        /// LongPressed properties above.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty LongPressingCommandProperty = GestureHandler.LongPressingCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty LongPressingCommandParameterProperty = GestureHandler.LongPressingCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty LongPressedCommandProperty = GestureHandler.LongPressedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty LongPressedCommandParameterProperty = GestureHandler.LongPressedCommandParameterProperty;

        /// <summary>
        /// Pinch aliases, in the same in-progress then finished order as the long-press group.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PinchingCommandProperty = GestureHandler.PinchingCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PinchingCommandParameterProperty = GestureHandler.PinchingCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PinchedCommandProperty = GestureHandler.PinchedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PinchedCommandParameterProperty = GestureHandler.PinchedCommandParameterProperty;

        /// <summary>
        /// Pan aliases, ordered the same way as the pinch group.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PanningCommandProperty = GestureHandler.PanningCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PanningCommandParameterProperty = GestureHandler.PanningCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PannedCommandProperty = GestureHandler.PannedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty PannedCommandParameterProperty = GestureHandler.PannedCommandParameterProperty;

        /// <summary>
        /// Only one swipe command and one parameter are aliased.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty SwipedCommandProperty = GestureHandler.SwipedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty SwipedCommandParameterProperty = GestureHandler.SwipedCommandParameterProperty;

        /// <summary>
        /// Rotate aliases; the RotatingCommand and RotatedCommand properties read and write these
        /// same keys.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty RotatingCommandProperty = GestureHandler.RotatingCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty RotatingCommandParameterProperty = GestureHandler.RotatingCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty RotatedCommandProperty = GestureHandler.RotatedCommandProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly BindableProperty RotatedCommandParameterProperty = GestureHandler.RotatedCommandParameterProperty;

        /// <summary>
        /// Holds no delegate list of its own: add and remove go straight to the handler's event.
        /// Because the accessor reads the GestureHandler property, even removing a handler that was
        /// never added creates the GestureHandler instance.
        /// </summary>
        public event EventHandler<TapEventArgs> DoubleTapped
        {
            add
            {
                this.GestureHandler.DoubleTapped += value;
                // Raised after the handler's subscription list has changed, so anything reacting
                // to the "DoubleTapped" notification sees the new state. It fires on every add and
                // remove, including duplicate adds.
                OnPropertyChanged("DoubleTapped");
            }
            remove
            {
                this.GestureHandler.DoubleTapped -= value;
                // Removal notifies under the same name as addition; listeners cannot tell the two
                // apart from the name alone.
                OnPropertyChanged("DoubleTapped");
            }
        }

        /// <summary>
        /// Forwards to the handler's Down event. DownUpEventArgs is shared with Up.
        /// </summary>
        public event EventHandler<DownUpEventArgs> Down
        {
            add
            {
                this.GestureHandler.Down += value;
                OnPropertyChanged("Down");
            }
            remove
            {
                this.GestureHandler.Down -= value;
                OnPropertyChanged("Down");
            }
        }

        /// <summary>
        /// Forwards to the handler's LongPressed event. LongPressEventArgs is shared with
        /// LongPressing.
        /// </summary>
        public event EventHandler<LongPressEventArgs> LongPressed
        {
            add
            {
                this.GestureHandler.LongPressed += value;
                OnPropertyChanged("LongPressed");
            }
            remove
            {
                this.GestureHandler.LongPressed -= value;
                OnPropertyChanged("LongPressed");
            }
        }

        /// <summary>
        /// Forwards to the handler's LongPressing event, with the same notify-after-change order as
        /// the others.
        /// </summary>
        public event EventHandler<LongPressEventArgs> LongPressing
        {
            add
            {
                this.GestureHandler.LongPressing += value;
                OnPropertyChanged("LongPressing");
            }
            remove
            {
                this.GestureHandler.LongPressing -= value;
                OnPropertyChanged("LongPressing");
            }
        }

        /// <summary>
        /// Forwards to the handler's Panned event; PanEventArgs is shared with Panning.
        /// </summary>
        public event EventHandler<PanEventArgs> Panned
        {
            add
            {
                this.GestureHandler.Panned += value;
                OnPropertyChanged("Panned");
            }
            remove
            {
                this.GestureHandler.Panned -= value;
                OnPropertyChanged("Panned");
            }
        }

        /// <summary>
        /// Forwards to the handler's Panning event.
        /// </summary>
        public event EventHandler<PanEventArgs> Panning
        {
            add
            {
                this.GestureHandler.Panning += value;
                OnPropertyChanged("Panning");
            }
            remove
            {
                this.GestureHandler.Panning -= value;
                OnPropertyChanged("Panning");
            }
        }

        /// <summary>
        /// Forwards to the handler's Pinched event; PinchEventArgs is shared with Pinching.
        /// </summary>
        public event EventHandler<PinchEventArgs> Pinched
        {
            add
            {
                this.GestureHandler.Pinched += value;
                OnPropertyChanged("Pinched");
            }
            remove
            {
                this.GestureHandler.Pinched -= value;
                OnPropertyChanged("Pinched");
            }
        }

        /// <summary>
        /// Forwards to the handler's Pinching event.
        /// </summary>
        public event EventHandler<PinchEventArgs> Pinching
        {
            add
            {
                this.GestureHandler.Pinching += value;
                OnPropertyChanged("Pinching");
            }
            remove
            {
                this.GestureHandler.Pinching -= value;
                OnPropertyChanged("Pinching");
            }
        }

        /// <summary>
        /// Forwards to the handler's Rotated event; RotateEventArgs is shared with Rotating.
        /// </summary>
        public event EventHandler<RotateEventArgs> Rotated
        {
            add
            {
                this.GestureHandler.Rotated += value;
                OnPropertyChanged("Rotated");
            }
            remove
            {
                this.GestureHandler.Rotated -= value;
                OnPropertyChanged("Rotated");
            }
        }

        /// <summary>
        /// Forwards to the handler's Rotating event.
        /// </summary>
        public event EventHandler<RotateEventArgs> Rotating
        {
            add
            {
                this.GestureHandler.Rotating += value;
                OnPropertyChanged("Rotating");
            }
            remove
            {
                this.GestureHandler.Rotating -= value;
                OnPropertyChanged("Rotating");
            }
        }

        /// <summary>
        /// Forwards to the handler's Swiped event, the only swipe event exposed.
        /// </summary>
        public event EventHandler<SwipeEventArgs> Swiped
        {
            add
            {
                this.GestureHandler.Swiped += value;
                OnPropertyChanged("Swiped");
            }
            remove
            {
                this.GestureHandler.Swiped -= value;
                OnPropertyChanged("Swiped");
            }
        }

        /// <summary>
        /// Forwards to the handler's Tapped event. TapEventArgs is shared with Tapping and
        /// DoubleTapped.
        /// </summary>
        public event EventHandler<TapEventArgs> Tapped
        {
            add
            {
                this.GestureHandler.Tapped += value;
                OnPropertyChanged("Tapped");
            }
            remove
            {
                this.GestureHandler.Tapped -= value;
                OnPropertyChanged("Tapped");
            }
        }

        /// <summary>
        /// Forwards to the handler's Tapping event.
        /// </summary>
        public event EventHandler<TapEventArgs> Tapping
        {
            add
            {
                this.GestureHandler.Tapping += value;
                OnPropertyChanged("Tapping");
            }
            remove
            {
                this.GestureHandler.Tapping -= value;
                OnPropertyChanged("Tapping");
            }
        }

        /// <summary>
        /// Forwards to the handler's Up event, the counterpart of Down. As with every accessor
        /// here, subscribing or unsubscribing raises a notification named after the event.
        /// </summary>
        public event EventHandler<DownUpEventArgs> Up
        {
            add
            {
                this.GestureHandler.Up += value;
                OnPropertyChanged("Up");
            }
            remove
            {
                this.GestureHandler.Up -= value;
                OnPropertyChanged("Up");
            }
        }
    }

}
