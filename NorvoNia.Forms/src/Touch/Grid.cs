/*
 * Adds touch gestures to the Xamarin.Forms grid by sending them all to one GestureHandler, which
 * the grid builds on first use and passes itself to. Each gesture has a command and a command
 * parameter. Both are stored as bindable values on this grid. Their keys are BindableProperty
 * objects that the static fields here take straight from GestureHandler, so setting a value
 * through either name changes the same slot. Each gesture event has its own add/remove pair. The
 * pair passes the delegate to the handler's event of the same name and then raises PropertyChanged
 * with the event's name. Reading or writing a command never builds the handler, but adding or
 * removing any event handler always does.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
	/// <summary>
	/// The base class is written in full because, inside namespace NorvoNia.Touch, the bare name
	/// Grid would resolve to this class itself rather than to the Xamarin.Forms layout.
	/// </summary>
	public class Grid : Xamarin.Forms.Grid, IWithTouch
	{
        /// <summary>
        /// Stays null until the GestureHandler property is first read, whether by an event accessor
        /// here or by outside code. Once set, it is never reassigned, so every subscription made
        /// through this grid reaches the same handler.
        /// </summary>
        GestureHandler gestureHandler;
        public GestureHandler GestureHandler
        {
            get
            {
                // This branch runs only on the first read. Every later read returns the instance
                // built here, which was given this grid as its owner.
                if (gestureHandler == null)
                {
                    gestureHandler = new GestureHandler(this);
                }
                return gestureHandler;
            }
        }

        #region Commands

        /// <summary>
        /// In these accessors, GestureHandler refers to the type, not the property. C# resolves a
        /// name that matches both a property and that property's type to the type when the member
        /// is static. So reading or setting a command never runs the lazy getter above, and the
        /// handler is not built here.
        /// </summary>
        public ICommand DownCommand
        {
            set { SetValue(GestureHandler.DownCommandProperty, value); }
            // Returns null when no command is set. A stored value that is not an ICommand makes
            // this cast throw InvalidCastException instead of returning null.
            get { return (ICommand)GetValue(GestureHandler.DownCommandProperty); }
        }

        /// <summary>
        /// This field uses the grid's own name for the handler's key so that XAML and bindings can
        /// write Grid.DownCommandProperty. It holds the same BindableProperty reference, so both
        /// names point to one value on this grid.
        /// </summary>
        public static readonly BindableProperty DownCommandProperty = GestureHandler.DownCommandProperty;

        /// <summary>
        /// Parameter keys are shared with GestureHandler in the same way. The value is stored as
        /// object, and the getter below returns whatever was set without any cast or check.
        /// </summary>
        public static readonly BindableProperty DownCommandParameterProperty = GestureHandler.DownCommandParameterProperty;

        public object DownCommandParameter
        {
            set { SetValue(GestureHandler.DownCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.DownCommandParameterProperty); }
        }

        /// <summary>
        /// Up is paired with Down. On the event side both use DownUpEventArgs, but each has its own
        /// command slot and its own parameter slot.
        /// </summary>
        public ICommand UpCommand
        {
            set { SetValue(GestureHandler.UpCommandProperty, value); }
            get { return (ICommand)GetValue(GestureHandler.UpCommandProperty); }

        }
        /// <summary>
        /// Reading GestureHandler's static field here makes the runtime initialize GestureHandler's
        /// static state first. So this alias holds whatever that field contains once GestureHandler
        /// is initialized.
        /// </summary>
        public static readonly BindableProperty UpCommandProperty = GestureHandler.UpCommandProperty;

        public static readonly BindableProperty UpCommandParameterProperty = GestureHandler.UpCommandParameterProperty;

        public object UpCommandParameter
        {
            set { SetValue(GestureHandler.UpCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.UpCommandParameterProperty); }
        }

        /// <summary>
        /// Tapping and Tapped use separate keys. Binding one never fills the other, so a view model
        /// that wants both must bind both.
        /// </summary>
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
        
        /// <summary>
        /// The Tapped, Tapping and DoubleTapped command keys are all distinct, even though their
        /// three events share TapEventArgs.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty = GestureHandler.TappedCommandProperty;

        public static readonly BindableProperty TappedCommandParameterProperty =
            GestureHandler.TappedCommandParameterProperty;



        public object TappedCommandParameter
        {
            set { SetValue(GestureHandler.TappedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.TappedCommandParameterProperty); }
        }

        /// <summary>
        /// DoubleTapped has its own command and parameter, separate from the two tap commands
        /// above.
        /// </summary>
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

        /// <summary>
        /// LongPressing and LongPressed follow the same split as Tapping and Tapped: two keys, two
        /// parameters, and one shared event argument type, LongPressEventArgs.
        /// </summary>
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

        /// <summary>
        /// The pinch commands use the same -ing/-ed pair of keys. Their parameters are set
        /// independently, so each command can get a different object.
        /// </summary>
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

        /// <summary>
        /// The pan commands have the same shape. The two event handlers below both receive
        /// PanEventArgs.
        /// </summary>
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

        /// <summary>
        /// Swipe is the only gesture with a single command and no -ing counterpart. This matches
        /// the single Swiped event further down.
        /// </summary>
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

        /// <summary>
        /// The rotation commands are the last -ing/-ed pair. Each of the fourteen commands in this
        /// region has a matching event in the Events region.
        /// </summary>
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

        /// <summary>
        /// Like every parameter accessor here, this getter returns the stored object unchanged.
        /// Unlike the command getters, it can't throw on a value of the wrong type.
        /// </summary>
        public object RotatedCommandParameter
        {
            set { SetValue(GestureHandler.RotatedCommandParameterProperty, value); }
            get { return GetValue(GestureHandler.RotatedCommandParameterProperty); }
        }
        #endregion Commands


        #region Events
        /// <summary>
        /// Adding or removing a handler goes through the GestureHandler property, so the first add
        /// or remove on any event builds the handler. The delegate is held by the handler's event,
        /// not by this grid.
        /// </summary>
        public event EventHandler<TapEventArgs> DoubleTapped
        {
            add
            {
                GestureHandler.DoubleTapped += value;
                // PropertyChanged is raised with the event's name after every add and every
                // remove. This includes a remove of a delegate that was never added. Listeners
                // learn that the subscriptions changed, but not which way.
                OnPropertyChanged(nameof(DoubleTapped));
            }
            remove
            {
                GestureHandler.DoubleTapped -= value;
                OnPropertyChanged(nameof(DoubleTapped));
            }
        }

        /// <summary>
        /// Down is forwarded the same way and uses DownUpEventArgs, the same type as Up at the end
        /// of this region.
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
        /// LongPressed and LongPressing both use LongPressEventArgs. A single method with that
        /// signature can serve both.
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

        /// <summary>
        /// As with every accessor pair here, both add and remove must keep their OnPropertyChanged
        /// call. Otherwise listeners miss changes in one direction only.
        /// </summary>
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
        /// Panned and Panning share PanEventArgs and forward to the handler's events of the same
        /// names.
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

        /// <summary>
        /// Each accessor raises PropertyChanged with its own nameof value, so listeners can tell
        /// which event's subscriptions changed.
        /// </summary>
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
        /// Pinched and Pinching share PinchEventArgs. Their subscriptions are stored in the
        /// handler, like all the others.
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

        /// <summary>
        /// A remove here reaches the handler's Pinching event and so builds the handler if nothing
        /// has built it yet, even when no handler was ever added.
        /// </summary>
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
        /// Rotated and Rotating share RotateEventArgs, matching the pair of rotation commands
        /// above.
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
        /// Swiped is the only event with SwipeEventArgs and has no -ing partner, like its command.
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
        /// Tapped, Tapping and DoubleTapped share TapEventArgs. A method attached to more than one
        /// of them gets no event name in its arguments.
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
        /// The events in this region are in alphabetical order. A new gesture added here needs both
        /// the forwarding call and the PropertyChanged call in both accessors.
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
        #endregion Events
		
		
    }
}
