/*
 * Picks a card-style frame for feed content and wraps existing content in it. FeedFrameSwitcher
 * chooses FeedFrameOldAndroid on Android below API 24 and FeedFrame otherwise, once in its
 * constructor and again in Init. Init then moves whatever was set as Content into that frame and
 * puts the frame in its place, so Content must be assigned before Init is called. FeedFrame sets
 * the shared card look: shadow, card background, clipping, no padding and a 6-unit corner radius.
 * FrameShadow is a separate unclipped frame whose colours follow the tenant dark-skin option.
 */
using System;
using Xamarin.Forms;
using Device=Xamarin.Forms.Device;

namespace NorvoNia.UI
{
    public class FeedFrameSwitcher : ContentView
    {
        public string UID { get; set; }

        /// <summary>
        /// Typed dynamic so it can hold either frame class; Init sets its Content at run time.
        /// </summary>
        private dynamic _frame { get; set; }

        public FeedFrameSwitcher()
        {
            UID = Guid.NewGuid().ToString();

            if (Xam.CoreBase.IsAndroid && Core.AndroidAPI < 24)
            {
                _frame = new FeedFrameOldAndroid();
                return;
            }

            _frame = new FeedFrame();
        }

        public void Init()
        {
            // Read before the assignments below replace Content with the frame, so the original
            // child ends up inside the frame.
            var content = Content;

            if (Xam.CoreBase.IsAndroid && Core.AndroidAPI < 24)
            {
                _frame = new FeedFrameOldAndroid();
            }


            if (_frame == null)
            {
                _frame = new FeedFrame();
            }

            _frame.Content = content;
            Content = _frame;
        }
    }

    public class FrameShadow : Xamarin.Forms.Frame
    {
        protected override void OnPropertyChanged(string propertyName = null)
        {
            Device.BeginInvokeOnMainThread(
                () =>
                {
                    var value = propertyName == "Scale";
                });

            base.OnPropertyChanged(propertyName);
        }

        public FrameShadow()
        {
            IsClippedToBounds = false;

            if (Tenant.TenantOptions.DarkSkin)
            {
                BackgroundColor = AppColorsBase.Accent;
            }
            else
            {
                BackgroundColor = Color.White;
            }


            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Device.Android:
                    CornerRadius = 6;
                    HasShadow = true;
                    if (Tenant.TenantOptions.DarkSkin)
                    {
                        OutlineColor = Color.DimGray;
                    }
                    else
                    {
                        OutlineColor = Color.White;
                    }
                    break;

                default:
                    HasShadow = true;
                    CornerRadius = 6;
                    // On platforms other than Android the whole frame, including its children, is
                    // drawn at 10 percent opacity.
                    Opacity = 0.1;
                    break;
            }
        }
    }

    public class FeedFrame : Xamarin.Forms.Frame
    {
        public string UID { get; set; }

        public FeedFrame()
        {
            UID = Guid.NewGuid().ToString();

            HasShadow = true;
            BackgroundColor = AppColorsBase.Cards;
            // Clipping keeps child content inside the rounded 6-unit corners.
            IsClippedToBounds = true;
            Padding = 0;

            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Device.Android:
                    CornerRadius = 6;
                    break;
                default:
                    CornerRadius = 6;
                    break;
            }
        }
    }

    public class FeedFrameOldAndroid : FeedFrame
    {
        public FeedFrameOldAndroid()
        {
            BackgroundColor = AppColorsBase.Cards;
        }
    }
}
