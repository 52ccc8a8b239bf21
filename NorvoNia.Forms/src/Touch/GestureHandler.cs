/*
 * The gesture core behind every touch-enabled view (Touch.Grid, Frame, ContentView, Picker, Label,
 * StackLayout, BoxView). It declares the command and command parameter keys that those views store
 * as bindable values, holds the delegates of their fourteen gesture events, and has one public
 * entry point per event. The platform touch code (or a test) reports a gesture through that entry
 * point; the entry point sets the event's Sender to the view when the reporter left it empty, raises
 * the event with the view as sender, then runs the view's command for that gesture with its
 * parameter. A report that arrives off the main thread is handed to the main thread first.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NorvoNia.Touch
{
    /// <summary>
    /// Keeps no gesture state of its own: besides element it holds only the event delegates, and
    /// the command values live on the view.
    /// </summary>
    public class GestureHandler : IGestureListener
    {
        /// <summary>
        /// The view this handler serves. It is the sender of every raised event and, when it is a
        /// BindableObject, the store of the command and parameter values.
        /// </summary>
        readonly IWithTouch element;

        /// <summary>
        /// One handler per view; the views build it on first use and pass themselves in.
        /// </summary>
        public GestureHandler(IWithTouch element)
        {
            this.element = element;
        }

        #region Commands

        /// <summary>
        /// Down keys. Every key here has owner type GestureHandler and a null default, and each is
        /// read from element rather than from the handler, so a view that sets none of them gets
        /// events only.
        /// </summary>
        public static readonly BindableProperty DownCommandProperty =
            BindableProperty.Create("DownCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty DownCommandParameterProperty =
            BindableProperty.Create("DownCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty UpCommandProperty =
            BindableProperty.Create("UpCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty UpCommandParameterProperty =
            BindableProperty.Create("UpCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty TappingCommandProperty =
            BindableProperty.Create("TappingCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty TappingCommandParameterProperty =
            BindableProperty.Create("TappingCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty TappedCommandParameterProperty =
            BindableProperty.Create("TappedCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty DoubleTappedCommandProperty =
            BindableProperty.Create("DoubleTappedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty DoubleTappedCommandParameterProperty =
            BindableProperty.Create("DoubleTappedCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty LongPressingCommandProperty =
            BindableProperty.Create("LongPressingCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty LongPressingCommandParameterProperty =
            BindableProperty.Create("LongPressingCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty LongPressedCommandProperty =
            BindableProperty.Create("LongPressedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty LongPressedCommandParameterProperty =
            BindableProperty.Create("LongPressedCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty PinchingCommandProperty =
            BindableProperty.Create("PinchingCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty PinchingCommandParameterProperty =
            BindableProperty.Create("PinchingCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty PinchedCommandProperty =
            BindableProperty.Create("PinchedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty PinchedCommandParameterProperty =
            BindableProperty.Create("PinchedCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty PanningCommandProperty =
            BindableProperty.Create("PanningCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty PanningCommandParameterProperty =
            BindableProperty.Create("PanningCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty PannedCommandProperty =
            BindableProperty.Create("PannedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty PannedCommandParameterProperty =
            BindableProperty.Create("PannedCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty SwipedCommandProperty =
            BindableProperty.Create("SwipedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty SwipedCommandParameterProperty =
            BindableProperty.Create("SwipedCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty RotatingCommandProperty =
            BindableProperty.Create("RotatingCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty RotatingCommandParameterProperty =
            BindableProperty.Create("RotatingCommandParameter", typeof(object), typeof(GestureHandler), null);

        public static readonly BindableProperty RotatedCommandProperty =
            BindableProperty.Create("RotatedCommand", typeof(ICommand), typeof(GestureHandler), null);
        public static readonly BindableProperty RotatedCommandParameterProperty =
            BindableProperty.Create("RotatedCommandParameter", typeof(object), typeof(GestureHandler), null);

        #endregion Commands

        #region Events

        /// <summary>
        /// Plain multicast delegates; a view's event accessors add to and remove from these
        /// directly.
        /// </summary>
        public event EventHandler<DownUpEventArgs> Down;
        public event EventHandler<DownUpEventArgs> Up;
        public event EventHandler<TapEventArgs> Tapping;
        public event EventHandler<TapEventArgs> Tapped;
        public event EventHandler<TapEventArgs> DoubleTapped;
        public event EventHandler<LongPressEventArgs> LongPressing;
        public event EventHandler<LongPressEventArgs> LongPressed;
        public event EventHandler<PinchEventArgs> Pinching;
        public event EventHandler<PinchEventArgs> Pinched;
        public event EventHandler<PanEventArgs> Panning;
        public event EventHandler<PanEventArgs> Panned;
        public event EventHandler<SwipeEventArgs> Swiped;
        public event EventHandler<RotateEventArgs> Rotating;
        public event EventHandler<RotateEventArgs> Rotated;
        #endregion Events

        /// <summary>
        /// Whether the view wants down reports: someone listens to Down or a DownCommand is set.
        /// The platform touch code skips the report otherwise.
        /// </summary>
        public bool HandlesDown => Down != null || GetCommand(DownCommandProperty) != null;

        /// <summary>
        /// Like HandlesDown, but for Up listeners or an UpCommand.
        /// </summary>
        public bool HandlesUp => Up != null || GetCommand(UpCommandProperty) != null;

        #region Entry points

        /// <summary>
        /// Each entry point pairs its args with its own event and the matching command and
        /// parameter keys; all the behaviour is in Raise.
        /// </summary>
        public bool OnDown(DownUpEventArgs args)
        {
            return Raise(Down, args, DownCommandProperty, DownCommandParameterProperty);
        }

        /// <summary>
        /// Up is raised on its own report; nothing here pairs it with an earlier Down.
        /// </summary>
        public bool OnUp(DownUpEventArgs args)
        {
            return Raise(Up, args, UpCommandProperty, UpCommandParameterProperty);
        }

        public bool OnTapping(TapEventArgs args)
        {
            return Raise(Tapping, args, TappingCommandProperty, TappingCommandParameterProperty);
        }

        public bool OnTapped(TapEventArgs args)
        {
            return Raise(Tapped, args, TappedCommandProperty, TappedCommandParameterProperty);
        }

        public bool OnDoubleTapped(TapEventArgs args)
        {
            return Raise(DoubleTapped, args, DoubleTappedCommandProperty, DoubleTappedCommandParameterProperty);
        }

        /// <summary>
        /// LongPressing and LongPressed share no state, so their order depends only on the
        /// reporter.
        /// </summary>
        public bool OnLongPressing(LongPressEventArgs args)
        {
            return Raise(LongPressing, args, LongPressingCommandProperty, LongPressingCommandParameterProperty);
        }

        public bool OnLongPressed(LongPressEventArgs args)
        {
            return Raise(LongPressed, args, LongPressedCommandProperty, LongPressedCommandParameterProperty);
        }

        public bool OnPinching(PinchEventArgs args)
        {
            return Raise(Pinching, args, PinchingCommandProperty, PinchingCommandParameterProperty);
        }

        public bool OnPinched(PinchEventArgs args)
        {
            return Raise(Pinched, args, PinchedCommandProperty, PinchedCommandParameterProperty);
        }

        public bool OnPanning(PanEventArgs args)
        {
            return Raise(Panning, args, PanningCommandProperty, PanningCommandParameterProperty);
        }

        public bool OnPanned(PanEventArgs args)
        {
            return Raise(Panned, args, PannedCommandProperty, PannedCommandParameterProperty);
        }

        public bool OnSwiped(SwipeEventArgs args)
        {
            return Raise(Swiped, args, SwipedCommandProperty, SwipedCommandParameterProperty);
        }

        public bool OnRotating(RotateEventArgs args)
        {
            return Raise(Rotating, args, RotatingCommandProperty, RotatingCommandParameterProperty);
        }

        public bool OnRotated(RotateEventArgs args)
        {
            return Raise(Rotated, args, RotatedCommandProperty, RotatedCommandParameterProperty);
        }

        #endregion Entry points

        /// <summary>
        /// Returns null when element isn't a BindableObject, when no command is stored under the
        /// key, or when the stored value isn't an ICommand.
        /// </summary>
        ICommand GetCommand(BindableProperty property)
        {
            return (element as BindableObject)?.GetValue(property) as ICommand;
        }

        /// <summary>
        /// Returns false when nothing listens to this gesture, else the Handled flag of the
        /// arguments (true unless a handler cleared it during a call made on the main thread).
        /// </summary>
        bool Raise<T>(EventHandler<T> handler, T args, BindableProperty commandProperty, BindableProperty parameterProperty)
            where T : BaseGestureEventArgs
        {
            // The command is looked up now, on the reporting thread. The parameter is read later,
            // inside Run, so a parameter changed before a queued Run still takes effect.
            var command = GetCommand(commandProperty);
            // With no listener and no command, Raise returns false and leaves args unchanged,
            // Sender included.
            if (handler == null && command == null)
                return false;

            // Only an empty Sender is filled, so a reporter that names a sender keeps it; handlers
            // still receive element as their sender argument.
            if (args.Sender == null)
                args.Sender = element;

            // Handlers run before the command, so they see args first. The handler delegate was
            // captured when Raise started, so listeners added between a queued report and its Run
            // are not called. The command runs only when CanExecute accepts the parameter.
            void Run()
            {
                handler?.Invoke(element, args);

                var parameter = (element as BindableObject)?.GetValue(parameterProperty);
                if (command != null && command.CanExecute(parameter))
                    command.Execute(parameter);
            }

            // Off the main thread Run is only queued, so Raise returns before any handler or
            // command has run.
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(Run);
            else
                Run();

            // For a queued report this is whatever Handled held when the report arrived; a handler
            // that changes it later doesn't affect the return value.
            return args.Handled;
        }
    }
}
