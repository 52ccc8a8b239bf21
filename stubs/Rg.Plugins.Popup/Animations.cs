// Stand-in for Rg.Plugins.Popup.Animations (package Rg.Plugins.Popup, not served here): the fade, move and
// scale animations that popups set in XAML, played on the popup's content with Xamarin.Forms animations.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Only Center and Right here; the package's enum also has Left, Top and Bottom.
    /// </summary>
    public enum MoveAnimationOptions
    {
        Center,
        Right
    }

    public class FadeAnimation : BaseAnimation
    {
        double opacity = 1;

        public override void Preparing(View content, PopupPage page)
        {
            base.Preparing(content, page);
            if (content == null)
                return;
            opacity = content.Opacity;
            content.Opacity = 0;
        }

        public override void Disposing(View content, PopupPage page)
        {
            base.Disposing(content, page);
            if (content != null)
                content.Opacity = opacity;
        }

        public override Task Appearing(View content, PopupPage page)
        {
            return Task.WhenAll(base.Appearing(content, page),
                content?.FadeTo(opacity, DurationIn, EasingIn) ?? Task.CompletedTask);
        }

        public override Task Disappearing(View content, PopupPage page)
        {
            return Task.WhenAll(base.Disappearing(content, page),
                content?.FadeTo(0, DurationOut, EasingOut) ?? Task.CompletedTask);
        }
    }

    public class MoveAnimation : BaseAnimation
    {
        double translationX, translationY;

        public MoveAnimationOptions PositionIn { get; set; }

        public MoveAnimationOptions PositionOut { get; set; }

        /// <summary>Where the content stands, off the page's side, for a position.</summary>
        protected static Point Offset(MoveAnimationOptions position, PopupPage page)
        {
            double width = page.Width > 0 ? page.Width : 0;
            return position == MoveAnimationOptions.Right ? new Point(width, 0) : new Point(0, 0);
        }

        public override void Preparing(View content, PopupPage page)
        {
            base.Preparing(content, page);
            if (content == null)
                return;
            translationX = content.TranslationX;
            translationY = content.TranslationY;
            var offset = Offset(PositionIn, page);
            content.TranslationX = translationX + offset.X;
            content.TranslationY = translationY + offset.Y;
        }

        public override void Disposing(View content, PopupPage page)
        {
            base.Disposing(content, page);
            if (content == null)
                return;
            content.TranslationX = translationX;
            content.TranslationY = translationY;
        }

        public override Task Appearing(View content, PopupPage page)
        {
            return Task.WhenAll(base.Appearing(content, page),
                content?.TranslateTo(translationX, translationY, DurationIn, EasingIn) ?? Task.CompletedTask);
        }

        public override Task Disappearing(View content, PopupPage page)
        {
            var offset = Offset(PositionOut, page);
            return Task.WhenAll(base.Disappearing(content, page),
                content?.TranslateTo(translationX + offset.X, translationY + offset.Y, DurationOut, EasingOut) ?? Task.CompletedTask);
        }
    }

    public class ScaleAnimation : MoveAnimation
    {
        double scale = 1, opacity = 1;

        public double ScaleIn { get; set; } = 0.8;

        public double ScaleOut { get; set; } = 0.8;

        public override void Preparing(View content, PopupPage page)
        {
            base.Preparing(content, page);
            if (content == null)
                return;
            scale = content.Scale;
            opacity = content.Opacity;
            content.Scale = ScaleIn;
            content.Opacity = 0;
        }

        public override void Disposing(View content, PopupPage page)
        {
            base.Disposing(content, page);
            if (content == null)
                return;
            content.Scale = scale;
            content.Opacity = opacity;
        }

        public override Task Appearing(View content, PopupPage page)
        {
            return Task.WhenAll(base.Appearing(content, page),
                content?.ScaleTo(scale, DurationIn, EasingIn) ?? Task.CompletedTask,
                content?.FadeTo(opacity, DurationIn, EasingIn) ?? Task.CompletedTask);
        }

        public override Task Disappearing(View content, PopupPage page)
        {
            return Task.WhenAll(base.Disappearing(content, page),
                content?.ScaleTo(ScaleOut, DurationOut, EasingOut) ?? Task.CompletedTask,
                content?.FadeTo(0, DurationOut, EasingOut) ?? Task.CompletedTask);
        }
    }
}
