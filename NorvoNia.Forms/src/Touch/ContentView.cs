/*
 * Exposes touch gestures on a Xamarin.Forms content container by handing every event subscription
 * to a GestureHandler built around this view. The public static BindableProperty fields are the
 * handler's own property keys exposed again under this class, so a command or parameter set here
 * is stored on this view under the same keys the handler declares. Event accessors reach the
 * handler through the GestureHandler property, so the first subscription creates it. Command
 * accessors name only the handler type's static keys and never create the handler. Every subscribe
 * or unsubscribe also raises a property-changed notice carrying the event's name.
 */
namespace NorvoNia.Touch
{
    /// <summary>
    /// Fulfils IWithTouch with no gesture logic of its own: the events forward to the handler
    /// instance, and the command properties read and write this view's bindable values.
    /// </summary>
    public class ContentView : Xamarin.Forms.ContentView, IWithTouch
    {
        #region IWithTouch

        /// <summary>
        /// Null until the GestureHandler property is first read; only that getter assigns it, and
        /// it never sets it back to null.
        /// </summary>
        GestureHandler gestureHandler;

        /// <summary>
        /// Each key is the same object the handler declares, not a new registration, so a binding
        /// made through ContentView.DownCommandProperty and one made through
        /// GestureHandler.DownCommandProperty address the same value slot on this view. Reading the
        /// handler's static field runs that type's static setup before this field is assigned.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty DownCommandProperty = NorvoNia.Touch.GestureHandler.DownCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty DownCommandParameterProperty = NorvoNia.Touch.GestureHandler.DownCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty UpCommandProperty = NorvoNia.Touch.GestureHandler.UpCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty UpCommandParameterProperty = NorvoNia.Touch.GestureHandler.UpCommandParameterProperty;
        /// <summary>
        /// Tapping and Tapped keep separate keys, like every other gesture, so each stage can hold
        /// its own command and its own parameter.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty TappingCommandProperty = NorvoNia.Touch.GestureHandler.TappingCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty TappingCommandParameterProperty = NorvoNia.Touch.GestureHandler.TappingCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty TappedCommandProperty = NorvoNia.Touch.GestureHandler.TappedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty TappedCommandParameterProperty = NorvoNia.Touch.GestureHandler.TappedCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty DoubleTappedCommandProperty = NorvoNia.Touch.GestureHandler.DoubleTappedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty DoubleTappedCommandParameterProperty = NorvoNia.Touch.GestureHandler.DoubleTappedCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty LongPressingCommandProperty = NorvoNia.Touch.GestureHandler.LongPressingCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty LongPressingCommandParameterProperty = NorvoNia.Touch.GestureHandler.LongPressingCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty LongPressedCommandProperty = NorvoNia.Touch.GestureHandler.LongPressedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty LongPressedCommandParameterProperty = NorvoNia.Touch.GestureHandler.LongPressedCommandParameterProperty;
        /// <summary>
        /// Pinch, pan and rotate each take two keys per stage, one for the command and one for its
        /// parameter; the parameter keys hold untyped objects.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty PinchingCommandProperty = NorvoNia.Touch.GestureHandler.PinchingCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty PinchingCommandParameterProperty = NorvoNia.Touch.GestureHandler.PinchingCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty PinchedCommandProperty = NorvoNia.Touch.GestureHandler.PinchedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty PinchedCommandParameterProperty = NorvoNia.Touch.GestureHandler.PinchedCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty PanningCommandProperty = NorvoNia.Touch.GestureHandler.PanningCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty PanningCommandParameterProperty = NorvoNia.Touch.GestureHandler.PanningCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty PannedCommandProperty = NorvoNia.Touch.GestureHandler.PannedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty PannedCommandParameterProperty = NorvoNia.Touch.GestureHandler.PannedCommandParameterProperty;
        /// <summary>
        /// Swipe is the only gesture with a single stage, so it has just the Swiped command and
        /// parameter keys.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty SwipedCommandProperty = NorvoNia.Touch.GestureHandler.SwipedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty SwipedCommandParameterProperty = NorvoNia.Touch.GestureHandler.SwipedCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty RotatingCommandProperty = NorvoNia.Touch.GestureHandler.RotatingCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty RotatingCommandParameterProperty = NorvoNia.Touch.GestureHandler.RotatingCommandParameterProperty;
        public static readonly Xamarin.Forms.BindableProperty RotatedCommandProperty = NorvoNia.Touch.GestureHandler.RotatedCommandProperty;
        public static readonly Xamarin.Forms.BindableProperty RotatedCommandParameterProperty = NorvoNia.Touch.GestureHandler.RotatedCommandParameterProperty;

        /// <summary>
        /// Each accessor delegates to the same-named event on the handler, reached through the lazy
        /// GestureHandler property, so the delegate list lives on the handler and not on this view.
        /// The property-changed notice runs on every add and remove, whether or not the handler's
        /// list changed; for example, removing a delegate that was never added still notifies.
        /// </summary>
        public event System.EventHandler<TapEventArgs> DoubleTapped
        {
            add { GestureHandler.DoubleTapped += value; OnPropertyChanged(nameof(DoubleTapped)); }
            remove { GestureHandler.DoubleTapped -= value; OnPropertyChanged(nameof(DoubleTapped)); }
        }

        /// <summary>
        /// Down and Up share DownUpEventArgs; subscribing to either one creates the handler if no
        /// other member has yet.
        /// </summary>
        public event System.EventHandler<DownUpEventArgs> Down
        {
            add { GestureHandler.Down += value; OnPropertyChanged(nameof(Down)); }
            remove { GestureHandler.Down -= value; OnPropertyChanged(nameof(Down)); }
        }

        /// <summary>
        /// LongPressing and LongPressed both use LongPressEventArgs, so one method with that
        /// signature can serve both stages.
        /// </summary>
        public event System.EventHandler<LongPressEventArgs> LongPressed
        {
            add { GestureHandler.LongPressed += value; OnPropertyChanged(nameof(LongPressed)); }
            remove { GestureHandler.LongPressed -= value; OnPropertyChanged(nameof(LongPressed)); }
        }

        public event System.EventHandler<LongPressEventArgs> LongPressing
        {
            add { GestureHandler.LongPressing += value; OnPropertyChanged(nameof(LongPressing)); }
            remove { GestureHandler.LongPressing -= value; OnPropertyChanged(nameof(LongPressing)); }
        }

        /// <summary>
        /// Panning and Panned share PanEventArgs, the same way the pinch and rotate pairs below
        /// share one argument type per gesture.
        /// </summary>
        public event System.EventHandler<PanEventArgs> Panned
        {
            add { GestureHandler.Panned += value; OnPropertyChanged(nameof(Panned)); }
            remove { GestureHandler.Panned -= value; OnPropertyChanged(nameof(Panned)); }
        }

        public event System.EventHandler<PanEventArgs> Panning
        {
            add { GestureHandler.Panning += value; OnPropertyChanged(nameof(Panning)); }
            remove { GestureHandler.Panning -= value; OnPropertyChanged(nameof(Panning)); }
        }

        public event System.EventHandler<PinchEventArgs> Pinched
        {
            add { GestureHandler.Pinched += value; OnPropertyChanged(nameof(Pinched)); }
            remove { GestureHandler.Pinched -= value; OnPropertyChanged(nameof(Pinched)); }
        }

        public event System.EventHandler<PinchEventArgs> Pinching
        {
            add { GestureHandler.Pinching += value; OnPropertyChanged(nameof(Pinching)); }
            remove { GestureHandler.Pinching -= value; OnPropertyChanged(nameof(Pinching)); }
        }

        public event System.EventHandler<RotateEventArgs> Rotated
        {
            add { GestureHandler.Rotated += value; OnPropertyChanged(nameof(Rotated)); }
            remove { GestureHandler.Rotated -= value; OnPropertyChanged(nameof(Rotated)); }
        }

        public event System.EventHandler<RotateEventArgs> Rotating
        {
            add { GestureHandler.Rotating += value; OnPropertyChanged(nameof(Rotating)); }
            remove { GestureHandler.Rotating -= value; OnPropertyChanged(nameof(Rotating)); }
        }

        /// <summary>
        /// Swiped has no in-progress partner event, which matches its single pair of bindable keys
        /// above.
        /// </summary>
        public event System.EventHandler<SwipeEventArgs> Swiped
        {
            add { GestureHandler.Swiped += value; OnPropertyChanged(nameof(Swiped)); }
            remove { GestureHandler.Swiped -= value; OnPropertyChanged(nameof(Swiped)); }
        }

        /// <summary>
        /// Tapped, Tapping and DoubleTapped all use TapEventArgs.
        /// </summary>
        public event System.EventHandler<TapEventArgs> Tapped
        {
            add { GestureHandler.Tapped += value; OnPropertyChanged(nameof(Tapped)); }
            remove { GestureHandler.Tapped -= value; OnPropertyChanged(nameof(Tapped)); }
        }

        public event System.EventHandler<TapEventArgs> Tapping
        {
            add { GestureHandler.Tapping += value; OnPropertyChanged(nameof(Tapping)); }
            remove { GestureHandler.Tapping -= value; OnPropertyChanged(nameof(Tapping)); }
        }

        /// <summary>
        /// Last forwarded event; a new gesture event would need the same accessor pair on the
        /// handler, including the notice with its own name.
        /// </summary>
        public event System.EventHandler<DownUpEventArgs> Up
        {
            add { GestureHandler.Up += value; OnPropertyChanged(nameof(Up)); }
            remove { GestureHandler.Up -= value; OnPropertyChanged(nameof(Up)); }
        }




        /// <summary>
        /// Reads and writes this view's own bindable value under the handler's key, so XAML
        /// bindings and styles set on this view reach the stored command. Naming
        /// GestureHandler.DoubleTappedCommandProperty resolves to the type's static field, not the
        /// instance property, so this getter does not create the handler. The explicit cast throws
        /// InvalidCastException if a non-null value that is not an ICommand was stored under this
        /// key.
        /// </summary>
        public System.Windows.Input.ICommand DoubleTappedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.DoubleTappedCommandProperty); }
            set { SetValue(GestureHandler.DoubleTappedCommandProperty, value); }
        }

        /// <summary>
        /// Stored as a plain object under its own key, apart from the command; setting it has no
        /// effect on the command value.
        /// </summary>
        public object DoubleTappedCommandParameter
        {
            get { return GetValue(GestureHandler.DoubleTappedCommandParameterProperty); }
            set { SetValue(GestureHandler.DoubleTappedCommandParameterProperty, value); }
        }


        /// <summary>
        /// Same accessor pattern as DoubleTappedCommand: value kept on this view, keyed by the
        /// handler's static property.
        /// </summary>
        public System.Windows.Input.ICommand DownCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.DownCommandProperty); }
            set { SetValue(GestureHandler.DownCommandProperty, value); }
        }

        public object DownCommandParameter
        {
            get { return GetValue(GestureHandler.DownCommandParameterProperty); }
            set { SetValue(GestureHandler.DownCommandParameterProperty, value); }
        }


        /// <summary>
        /// Single entry point to the handler; every event accessor in this class goes through it.
        /// </summary>
        public GestureHandler GestureHandler
        {
            // The null-coalescing assignment builds the handler only when the field is null; the
            // first read stores new GestureHandler(this), and every later read returns that same
            // stored instance.
            get { return gestureHandler ??= new GestureHandler(this); }
        }


        /// <summary>
        /// Holds the command for the LongPressed stage; the LongPressing stage has a separate
        /// command below, so setting one leaves the other unset.
        /// </summary>
        public System.Windows.Input.ICommand LongPressedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.LongPressedCommandProperty); }
            set { SetValue(GestureHandler.LongPressedCommandProperty, value); }
        }

        public object LongPressedCommandParameter
        {
            get { return GetValue(GestureHandler.LongPressedCommandParameterProperty); }
            set { SetValue(GestureHandler.LongPressedCommandParameterProperty, value); }
        }


        /// <summary>
        /// The in-progress long-press command, keyed separately from LongPressedCommand.
        /// </summary>
        public System.Windows.Input.ICommand LongPressingCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.LongPressingCommandProperty); }
            set { SetValue(GestureHandler.LongPressingCommandProperty, value); }
        }

        public object LongPressingCommandParameter
        {
            get { return GetValue(GestureHandler.LongPressingCommandParameterProperty); }
            set { SetValue(GestureHandler.LongPressingCommandParameterProperty, value); }
        }

        /// <summary>
        /// The pan properties follow the command-then-parameter order used for every gesture; the
        /// getter returns whatever value is stored under the handler's key.
        /// </summary>
        public System.Windows.Input.ICommand PannedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.PannedCommandProperty); }
            set { SetValue(GestureHandler.PannedCommandProperty, value); }
        }

        public object PannedCommandParameter
        {
            get { return GetValue(GestureHandler.PannedCommandParameterProperty); }
            set { SetValue(GestureHandler.PannedCommandParameterProperty, value); }
        }

        public System.Windows.Input.ICommand PanningCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.PanningCommandProperty); }
            set { SetValue(GestureHandler.PanningCommandProperty, value); }
        }

        public object PanningCommandParameter
        {
            get { return GetValue(GestureHandler.PanningCommandParameterProperty); }
            set { SetValue(GestureHandler.PanningCommandParameterProperty, value); }
        }

        /// <summary>
        /// Pinch commands read and write this view's values directly and never touch the
        /// gestureHandler field.
        /// </summary>
        public System.Windows.Input.ICommand PinchedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.PinchedCommandProperty); }
            set { SetValue(GestureHandler.PinchedCommandProperty, value); }
        }

        public object PinchedCommandParameter
        {
            get { return GetValue(GestureHandler.PinchedCommandParameterProperty); }
            set { SetValue(GestureHandler.PinchedCommandParameterProperty, value); }
        }

        public System.Windows.Input.ICommand PinchingCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.PinchingCommandProperty); }
            set { SetValue(GestureHandler.PinchingCommandProperty, value); }
        }

        public object PinchingCommandParameter
        {
            get { return GetValue(GestureHandler.PinchingCommandParameterProperty); }
            set { SetValue(GestureHandler.PinchingCommandParameterProperty, value); }
        }

        /// <summary>
        /// As with the other gestures, both rotate stages each keep a command and a parameter in
        /// their own slots.
        /// </summary>
        public System.Windows.Input.ICommand RotatedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.RotatedCommandProperty); }
            set { SetValue(GestureHandler.RotatedCommandProperty, value); }
        }

        public object RotatedCommandParameter
        {
            get { return GetValue(GestureHandler.RotatedCommandParameterProperty); }
            set { SetValue(GestureHandler.RotatedCommandParameterProperty, value); }
        }

        public System.Windows.Input.ICommand RotatingCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.RotatingCommandProperty); }
            set { SetValue(GestureHandler.RotatingCommandProperty, value); }
        }

        public object RotatingCommandParameter
        {
            get { return GetValue(GestureHandler.RotatingCommandParameterProperty); }
            set { SetValue(GestureHandler.RotatingCommandParameterProperty, value); }
        }


        /// <summary>
        /// The only swipe command, matching the single Swiped event.
        /// </summary>
        public System.Windows.Input.ICommand SwipedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.SwipedCommandProperty); }
            set { SetValue(GestureHandler.SwipedCommandProperty, value); }
        }

        public object SwipedCommandParameter
        {
            get { return GetValue(GestureHandler.SwipedCommandParameterProperty); }
            set { SetValue(GestureHandler.SwipedCommandParameterProperty, value); }
        }

        /// <summary>
        /// Tapped and Tapping use different keys, so binding one does not fill the other.
        /// </summary>
        public System.Windows.Input.ICommand TappedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.TappedCommandProperty); }
            set { SetValue(GestureHandler.TappedCommandProperty, value); }
        }

        public object TappedCommandParameter
        {
            get { return GetValue(GestureHandler.TappedCommandParameterProperty); }
            set { SetValue(GestureHandler.TappedCommandParameterProperty, value); }
        }

        /// <summary>
        /// The cast here behaves as in every other command getter: a stored value that is not an
        /// ICommand throws rather than returning null.
        /// </summary>
        public System.Windows.Input.ICommand TappingCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.TappingCommandProperty); }
            set { SetValue(GestureHandler.TappingCommandProperty, value); }
        }

        public object TappingCommandParameter
        {
            get { return GetValue(GestureHandler.TappingCommandParameterProperty); }
            set { SetValue(GestureHandler.TappingCommandParameterProperty, value); }
        }

        /// <summary>
        /// Final command pair; because these properties only call GetValue and SetValue on this
        /// view, adding a gesture needs a new key pair on the handler and a matching static field
        /// above.
        /// </summary>
        public System.Windows.Input.ICommand UpCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(GestureHandler.UpCommandProperty); }
            set { SetValue(GestureHandler.UpCommandProperty, value); }
        }

        /// <summary>
        /// The Up parameter is stored independently of UpCommand and is never checked against it
        /// here.
        /// </summary>
        public object UpCommandParameter
        {
            get { return GetValue(GestureHandler.UpCommandParameterProperty); }
            set { SetValue(GestureHandler.UpCommandParameterProperty, value); }
        }
        #endregion
    }
}
