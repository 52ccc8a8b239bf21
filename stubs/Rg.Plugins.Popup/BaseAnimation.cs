// Stand-in for Rg.Plugins.Popup's animation base (package Rg.Plugins.Popup, not served here): durations,
// easings and the fade of the page's background that the Fade, Move and Scale animations share.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations.Base
{
    public abstract class BaseAnimation
    {
        Color background;

        public uint DurationIn { get; set; } = 200;

        public uint DurationOut { get; set; } = 200;

        public Easing EasingIn { get; set; } = Easing.Linear;

        public Easing EasingOut { get; set; } = Easing.Linear;

        public bool HasBackgroundAnimation { get; set; } = true;

        bool FadesBackground => HasBackgroundAnimation && !background.IsDefault;

        /// <summary>Puts content and page in their state before the popup appears.</summary>
        public virtual void Preparing(View content, PopupPage page)
        {
            background = page.BackgroundColor;
            if (FadesBackground)
                page.BackgroundColor = background.MultiplyAlpha(0);
        }

        /// <summary>Gives content and page back the state they had before Preparing.</summary>
        public virtual void Disposing(View content, PopupPage page)
        {
            page.BackgroundColor = background;
        }

        public virtual Task Appearing(View content, PopupPage page)
        {
            return FadesBackground ? FadeBackground(page, 0, 1, DurationIn, EasingIn) : Task.CompletedTask;
        }

        public virtual Task Disappearing(View content, PopupPage page)
        {
            return FadesBackground ? FadeBackground(page, 1, 0, DurationOut, EasingOut) : Task.CompletedTask;
        }

        Task FadeBackground(PopupPage page, double from, double to, uint length, Easing easing)
        {
            var done = new TaskCompletionSource<bool>();
            var color = background;
            new Animation(v => page.BackgroundColor = color.MultiplyAlpha(v), from, to)
                .Commit(page, nameof(FadeBackground), 16, length, easing, (v, cancelled) => done.TrySetResult(cancelled));
            return done.Task;
        }
    }
}
