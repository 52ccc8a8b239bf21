/*
 * Hosts a CameraFragment inside a RelativeLayout and can flash a brief black view over it. Every
 * public constructor runs Init, which gives the layout a nonzero Id and adds a new CameraFragment
 * into it through the current activity's fragment manager, storing it in Control. Destroy pauses
 * that fragment and removes it with another transaction, so it should only follow Init.
 * FlashScreen adds a temporary child view whose fade-out animation removes it again through the
 * nested AnimationListener.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using NorvoNia.Droid.Camera.Views;
using AndroidX.Fragment.App;
using Xamarin.Forms.Platform.Android;
using String = Java.Lang.String;
using Android.Graphics;
using View = Android.Views.View;
using Android.Views.Animations;
using Animation = Android.Views.Animations.Animation;
using IInterpolator = Android.Views.Animations.IInterpolator;
using RepeatMode = Android.Views.Animations.RepeatMode;
using Java.Lang;

namespace NorvoNia.Droid.Camera.Rendered
{
    public class CameraLayout : RelativeLayout
    {
        public CameraFragment Control;

        /// <summary>
        /// Fades a black child view from fully opaque to transparent, linearly and once, over
        /// duration milliseconds (250 by default), then removes it.
        /// </summary>
        public void FlashScreen(long duration = 250)
        {
            View flashView = new View(Context);
            flashView.SetBackgroundColor(Color.Black);
            AddView(flashView);
            
            var animation = new AlphaAnimation(1.0f, 0.0f);
            animation.Duration = duration;
            animation.Interpolator = new LinearInterpolator();
            animation.RepeatCount = 0;
            animation.RepeatMode = default(RepeatMode);
            var listener = new AnimationListener();
            // Runs when the fade ends, detaching the view and clearing its animation so nothing of
            // the flash is left in the layout.
            listener.OnEnded = () =>
            {
                flashView.SetBackgroundColor(Color.Transparent);
                RemoveView(flashView);
                flashView.Animation = null;
            };
            animation.SetAnimationListener(listener);
            flashView.Animation = animation;

        }
        public void Init(Context context)
        {
            Tag = "CameraLayout";
            // Id 0 means the view has no id, and the fragment transaction below needs a container
            // id to place the fragment in.
            if (Id == 0)
            {
                Id = 6128;
            }
            this.SetBackgroundColor(Color.Black);
            var fm = Xamarin.Forms.Platform.Android.ContextExtensions.GetFragmentManager(Xamarin.Essentials.Platform.CurrentActivity);
            Control = new CameraFragment();
            var ft = fm.BeginTransaction();
            // The layout's Tag doubles as the fragment tag.
            ft.Add(Id, Control,  Tag.ToString());
            ft.Commit();
        }

        public void Destroy()
        {
            Control?.OnPause();
            var fm = Xamarin.Forms.Platform.Android.ContextExtensions.GetFragmentManager(Xamarin.Essentials.Platform.CurrentActivity);
            var ft = fm.BeginTransaction();
            ft.Remove(Control);
            ft.Commit();
        }

        protected CameraLayout(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        /// <summary>
        /// Uses the caller's id as the fragment container id; Init keeps it unless it is 0.
        /// </summary>
        public CameraLayout(Context context, int createRandom) : base(context)
        {
            Id = createRandom;
            Init(context);
        }

        public CameraLayout(Context context) : base(context)
        {
            Init(context);
        }

        public CameraLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public CameraLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public CameraLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
            attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        /// <summary>
        /// Adapts Android animation callbacks to a C# action; only the end event is acted on.
        /// </summary>
        public class AnimationListener : Java.Lang.Object, Animation.IAnimationListener
        {
            public System.Action OnEnded { get; set; }
            public void OnAnimationEnd(Animation? animation)
            {
                OnEnded?.Invoke();
            }

            public void OnAnimationRepeat(Animation? animation)
            {
            }

            public void OnAnimationStart(Animation? animation)
            {
            }
        }
    }
}
