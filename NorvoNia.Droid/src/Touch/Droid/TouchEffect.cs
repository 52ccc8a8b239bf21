/*
 * The Android side of the touch views (NorvoNia.Touch Grid, Frame, ContentView, Picker, Label,
 * StackLayout, BoxView and their subclasses). PlatformTouchEffect, registered as
 * "NorvoNia.Touch.TouchEffect", listens to the native view's touches: downs and ups go through
 * DownUpGestureDetector to the view's GestureHandler, and the effect itself recognises taps
 * (double taps), long presses and pans and reports each through the handler's entry point. The
 * touch views don't add the effect themselves, so TouchEffects.Init adds it to every IWithTouch
 * element of the app: those already there, those of each new main page, those added later, and
 * those of modal pages and popups.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using NorvoNia.Touch.Droid;
using NorvoNia.Touch.Droid.EventArgs;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Point = Xamarin.Forms.Point;
using View = Android.Views.View;

[assembly: ResolutionGroupName(PlatformTouchEffect.GroupName)]
[assembly: ExportEffect(typeof(PlatformTouchEffect), PlatformTouchEffect.Name)]
namespace NorvoNia.Touch.Droid
{
    public class PlatformTouchEffect : PlatformEffect
    {
        public const string GroupName = "NorvoNia.Touch";
        public const string Name = "TouchEffect";
        public const string EffectId = GroupName + "." + Name;

        IWithTouch element;
        View view;
        DownUpGestureDetector downUpDetector;
        VelocityTracker velocityTracker;
        Handler handler;

        int touchSlop;
        int doubleTapSlop;
        int longPressTimeout;
        int doubleTapTimeout;

        // State of the gesture under way.
        int gesture;
        long downTime;
        Point downPoint;
        Point[] lastTouches;
        bool moved;
        bool longPressed;
        PanEventArgs lastPan;

        // The last tap, for double taps.
        long lastTapTime;
        Point lastTapPoint;
        int taps;

        protected override void OnAttached()
        {
            element = Element as IWithTouch;
            view = Control ?? Container;
            if (element == null || view == null)
                return;

            var configuration = ViewConfiguration.Get(view.Context);
            touchSlop = configuration.ScaledTouchSlop;
            doubleTapSlop = configuration.ScaledDoubleTapSlop;
            longPressTimeout = ViewConfiguration.LongPressTimeout;
            doubleTapTimeout = ViewConfiguration.DoubleTapTimeout;
            handler = new Handler(Looper.MainLooper);

            downUpDetector = new DownUpGestureDetector(new DownUpGestureListener(element, view, element.GestureHandler));
            view.Touch += OnTouch;
        }

        protected override void OnDetached()
        {
            if (view != null)
                view.Touch -= OnTouch;
            gesture++;
            velocityTracker?.Recycle();
            velocityTracker = null;
            downUpDetector = null;
            view = null;
            element = null;
        }

        void OnTouch(object sender, View.TouchEventArgs args)
        {
            var e = args.Event;
            // The touch stays with this view from its down to its up, and the view still handles
            // it as it would without the effect (a picker still opens, a renderer's own gestures
            // still run).
            args.Handled = true;
            view?.OnTouchEvent(e);
            if (element == null)
                return;

            downUpDetector.OnTouchEvent(e);

            var gestures = element.GestureHandler;
            var touches = AndroidTouches.Of(e);
            var position = AndroidTouches.PositionOf(view);

            if (velocityTracker == null)
                velocityTracker = VelocityTracker.Obtain();
            velocityTracker.AddMovement(e);

            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    gesture++;
                    downTime = e.EventTime;
                    downPoint = touches[0];
                    lastTouches = touches;
                    moved = false;
                    longPressed = false;
                    lastPan = null;
                    gestures.OnTapping(new AndroidTapEventArgs(touches, position, 1));
                    var pressed = gesture;
                    handler.PostDelayed(() =>
                    {
                        if (pressed != gesture || moved || element == null)
                            return;
                        longPressed = true;
                        element.GestureHandler.OnLongPressing(new AndroidLongPressEventArgs(lastTouches, AndroidTouches.PositionOf(view), longPressTimeout));
                    }, longPressTimeout);
                    break;

                case MotionEventActions.PointerDown:
                    moved = true;
                    lastTouches = touches;
                    break;

                case MotionEventActions.Move:
                    lastTouches = touches;
                    if (!moved && touches[0].Distance(downPoint) * DIP.Density > touchSlop)
                        moved = true;
                    if (!moved)
                        break;
                    velocityTracker.ComputeCurrentVelocity(1);
                    lastPan = new AndroidPanEventArgs(touches, position, lastPan, Velocity());
                    gestures.OnPanning(lastPan);
                    break;

                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    var cancelled = e.ActionMasked == MotionEventActions.Cancel;
                    gesture++;
                    if (longPressed)
                    {
                        gestures.OnLongPressed(new AndroidLongPressEventArgs(touches, position, e.EventTime - downTime, cancelled));
                    }
                    else if (!moved && !cancelled)
                    {
                        // A tap, counted as the second of a double tap when it follows the last
                        // one closely enough in time and place.
                        if (taps > 0 && e.EventTime - lastTapTime <= doubleTapTimeout
                            && touches[0].Distance(lastTapPoint) * DIP.Density <= doubleTapSlop)
                            taps++;
                        else
                            taps = 1;
                        lastTapTime = e.EventTime;
                        lastTapPoint = touches[0];
                        gestures.OnTapped(new AndroidTapEventArgs(touches, position, taps));
                        if (taps == 2)
                            gestures.OnDoubleTapped(new AndroidTapEventArgs(touches, position, taps));
                    }
                    velocityTracker.Recycle();
                    velocityTracker = null;
                    lastPan = null;
                    break;
            }
        }

        /// <summary>
        /// The velocity the tracker computed, in device-independent units per millisecond.
        /// </summary>
        Point Velocity()
        {
            return new Point(velocityTracker.XVelocity / DIP.Density, velocityTracker.YVelocity / DIP.Density);
        }
    }

    /// <summary>
    /// Adds PlatformTouchEffect to the touch views of the app.
    /// </summary>
    public static class TouchEffects
    {
        public static void Init(global::Xamarin.Forms.Application application)
        {
            if (application == null)
                return;

            AttachAll(application);
            application.DescendantAdded += OnDescendantAdded;
            // A new main page raises no DescendantAdded; its views added later do.
            application.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(global::Xamarin.Forms.Application.MainPage))
                    AttachAll(application.MainPage);
            };
            application.ModalPushed += (sender, args) =>
            {
                AttachAll(args.Modal);
                args.Modal.DescendantAdded += OnDescendantAdded;
            };
            application.ModalPopped += (sender, args) => args.Modal.DescendantAdded -= OnDescendantAdded;
            PopupNavigation.Instance.Pushed += (sender, args) =>
            {
                AttachAll(args.Page);
                args.Page.DescendantAdded += OnDescendantAdded;
            };
            PopupNavigation.Instance.Popped += (sender, args) => args.Page.DescendantAdded -= OnDescendantAdded;
        }

        static void OnDescendantAdded(object sender, ElementEventArgs args)
        {
            Attach(args.Element);
        }

        static void AttachAll(Element root)
        {
            Attach(root);
            foreach (var child in ((IElementController)root).LogicalChildren.ToList())
                AttachAll(child);
        }

        static void Attach(Element element)
        {
            if (element is IWithTouch && element is global::Xamarin.Forms.View view
                && !view.Effects.Any(x => x.ResolveId == PlatformTouchEffect.EffectId))
            {
                view.Effects.Add(Effect.Resolve(PlatformTouchEffect.EffectId));
            }
        }
    }
}
