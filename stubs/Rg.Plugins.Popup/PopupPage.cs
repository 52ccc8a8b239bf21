// Stand-in for Rg.Plugins.Popup.Pages.PopupPage (package Rg.Plugins.Popup, not served here):
// a ContentPage that PopupNavigation shows as a modal page over the app's current page.
using Rg.Plugins.Popup.Animations.Base;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(BaseAnimation), typeof(PopupPage), null);

        public static readonly BindableProperty HasSystemPaddingProperty =
            BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true,
                propertyChanged: (b, o, n) => ((PopupPage)b).ForceLayout());

        public static readonly BindableProperty IsAnimatingProperty =
            BindableProperty.Create(nameof(IsAnimating), typeof(bool), typeof(PopupPage), false);

        /// <summary>The animation played when the popup is shown and hidden; null shows it at once.</summary>
        public BaseAnimation Animation
        {
            get => (BaseAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>Keeps the content out of the area the system bars take (SystemPadding).</summary>
        public bool HasSystemPadding
        {
            get => (bool)GetValue(HasSystemPaddingProperty);
            set => SetValue(HasSystemPaddingProperty, value);
        }

        /// <summary>The area the system bars take; none on a host without them.</summary>
        public Thickness SystemPadding { get; set; }

        /// <summary>True while the show or hide animation runs.</summary>
        public bool IsAnimating
        {
            get => (bool)GetValue(IsAnimatingProperty);
            set => SetValue(IsAnimatingProperty, value);
        }

        /// <summary>Called when the area around the content is tapped; true closes the popup.</summary>
        protected virtual bool OnBackgroundClicked()
        {
            return true;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if (HasSystemPadding)
            {
                var p = SystemPadding;
                x += p.Left;
                y += p.Top;
                width -= p.HorizontalThickness;
                height -= p.VerticalThickness;
            }
            base.LayoutChildren(x, y, width, height);
        }
    }
}
