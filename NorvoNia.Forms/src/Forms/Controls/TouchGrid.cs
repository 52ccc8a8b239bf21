/*
 * Gives a grid visual press feedback through its Down and Up touch events. On Down it first saves
 * the current opacity and background colour. It then changes opacity, tint and scale according to
 * Reaction. On Up it puts the saved values back. The bindable TouchDown marks that a press is in
 * progress, so a repeated Down does not overwrite the saved values with pressed ones.
 */
using NorvoNia.Touch;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace NorvoNia.Forms.Controls
{
    public class TouchGrid : NorvoNia.Touch.Grid
    {
        public TouchGrid()
        {
            // Both handlers must be attached for the pressed look to be undone; Up alone restores
            // the state.
            Down += OnDown;
            Up += OnUp;
        }

        private const string nameReaction = "Reaction";

        /// <summary>
        /// Defaults to Minify, the reaction that fades, tints and slightly shrinks the grid.
        /// </summary>
        public static readonly BindableProperty ReactionProperty = BindableProperty.Create(
            nameReaction, typeof(HotspotReaction), typeof(TouchGrid), HotspotReaction.Minify);

        public HotspotReaction Reaction
        {
            get => (HotspotReaction) GetValue(ReactionProperty);
            set => SetValue(ReactionProperty, value);
        }


        private const string nameTintColor = "TintColor";

        /// <summary>
        /// Transparent means no tint: every reaction skips the background change while it has this
        /// value.
        /// </summary>
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameTintColor, typeof(Color), typeof(TouchGrid), Color.Transparent);

        public Color TintColor
        {
            get => (Color) GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }


        private const string nameDownOpacity = "DownOpacity";

        /// <summary>
        /// Applied only by the Minify and Zoom reactions; Tint leaves opacity unchanged.
        /// </summary>
        public static readonly BindableProperty DownOpacityProperty =
            BindableProperty.Create(nameDownOpacity, typeof(double), typeof(TouchGrid), 0.75);

        public double DownOpacity
        {
            get => (double) GetValue(DownOpacityProperty);
            set => SetValue(DownOpacityProperty, value);
        }


        private const string nameTouchDown = "TouchDown";

        public static readonly BindableProperty TouchDownProperty = BindableProperty.Create(
            nameTouchDown, typeof(bool), typeof(TouchGrid), false);

        public bool TouchDown
        {
            get => (bool) GetValue(TouchDownProperty);
            set => SetValue(TouchDownProperty, value);
        }

        private double _savedOpacity;
        /// <summary>
        /// Protected, unlike the saved opacity, so derived types can read the colour that Up will
        /// restore.
        /// </summary>
        protected Color _savedColor;

        /// <summary>
        /// Restores the values OnDown captured, so a Down must have come first. Scale is reset only
        /// for Minify and Zoom, the two reactions that change it.
        /// </summary>
        private void OnUp(object sender, DownUpEventArgs e)
        {
            if (Reaction == HotspotReaction.Minify)
            {
                Scale = 1.0;
            }
            else if (Reaction == HotspotReaction.Zoom)
            {
                Scale = 1.0;
            }


            Opacity = _savedOpacity;
            BackgroundColor = _savedColor;
            TouchDown = false;
        }

        private void OnDown(object sender, DownUpEventArgs e)
        {
            // Saving only at the start of a press keeps the original look: a second Down would
            // otherwise save the pressed opacity and colour.
            if (!TouchDown)
            {
                _savedOpacity = Opacity;
                _savedColor = BackgroundColor;
            }

            // Tint changes only the background colour, leaving opacity and scale as they are.
            if (Reaction == HotspotReaction.Tint)
            {
                if (TintColor != Color.Transparent)
                {
                    BackgroundColor = TintColor;
                }
            }
            else
            if (Reaction == HotspotReaction.Minify)
            {
                Opacity = DownOpacity;
                if (TintColor != Color.Transparent)
                {
                    BackgroundColor = TintColor;
                }

                // 0.985 shrinks the grid by 1.5%, so a 200-wide grid draws about 197 wide.
                Scale = 0.985;
            }
            else
            if (Reaction == HotspotReaction.Zoom)
            {
                Opacity = DownOpacity;
                if (TintColor != Color.Transparent)
                {
                    BackgroundColor = TintColor;
                }

                // Zoom grows the grid by 10%. Any other Reaction value changes nothing except
                // setting TouchDown.
                Scale = 1.1;
            }


            TouchDown = true;
        }
    }
}
