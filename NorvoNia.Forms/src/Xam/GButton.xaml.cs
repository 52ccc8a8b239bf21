/*
 * Implements a button as an AbsoluteLayout whose XAML children cLabel, cGradient and cFrame are
 * driven by bindable properties. Each wrapper property writes through SetValue. OnPropertyChanged
 * matches the changed name against the name constants and copies the value onto a child, so text,
 * font, colours and corner radius reach the children only through that switch. SetupStyle expands
 * a ButtonStyle into per-platform shadow, gradient and text colours, then asks cGradient's
 * renderer to redraw. The touch-down and touch-up handlers share a saved background colour to give
 * press feedback, and Disabled blocks presses and taps.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GsButton : AbsoluteLayout
    {
        /// <summary>
        /// Every property here uses BindingMode.TwoWay, so a binding writes values set inside the
        /// control, such as colours chosen by SetupStyle, back to the bound source.
        /// </summary>
        public static readonly BindableProperty TagProperty =
            BindableProperty.Create(nameTag, typeof(string), typeof(GsButton), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty IndexProperty =
            BindableProperty.Create(nameIndex, typeof(int), typeof(GsButton), 0, BindingMode.TwoWay);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameText, typeof(string), typeof(GsButton), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedProperty =
            BindableProperty.Create(nameSelected, typeof(bool), typeof(GsButton), false, BindingMode.TwoWay);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameTextColor, typeof(Color), typeof(GsButton), Color.Transparent,
                BindingMode.TwoWay);

        /// <summary>
        /// Defaults to Normal. The constructor applies that default itself through SetupStyle,
        /// because a property at its default value raises no change.
        /// </summary>
        public static readonly BindableProperty StyleOptionsProperty =
            BindableProperty.Create(nameStyleOptions, typeof(ButtonStyle), typeof(GsButton), ButtonStyle.Normal,
                BindingMode.TwoWay);

        public static readonly BindableProperty DisabledProperty =
            BindableProperty.Create(nameDisabled, typeof(bool), typeof(GsButton), false, BindingMode.TwoWay);


        /// <summary>
        /// ShadowColor is stored and set by SetupStyle, but OnPropertyChanged has no case that
        /// passes it to a child.
        /// </summary>
        public static readonly BindableProperty ShadowColorProperty =
            BindableProperty.Create(nameShadowColor, typeof(Color), typeof(GsButton), Color.FromHex("#28000000"),
                BindingMode.TwoWay);

        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameStartColor, typeof(Color), typeof(GsButton), Color.Transparent,
                BindingMode.TwoWay);

        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameEndColor, typeof(Color), typeof(GsButton), Color.Transparent,
                BindingMode.TwoWay);

        /// <summary>
        /// The default here is Horizontal, but the constructor sets Vertical, so new buttons start
        /// vertical.
        /// </summary>
        public static readonly BindableProperty GradientOrientationProperty =
            BindableProperty.Create(nameGradientOrientation, typeof(StackOrientation), typeof(GsButton),
                StackOrientation.Horizontal, BindingMode.TwoWay);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameFontSize, typeof(double), typeof(GsButton), 12.0, BindingMode.TwoWay);


        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameCornerRadius, typeof(float), typeof(GsButton), 8f, BindingMode.TwoWay);

        public static readonly BindableProperty HasShadowProperty =
            BindableProperty.Create(nameHasShadow, typeof(bool), typeof(GsButton), false, BindingMode.TwoWay);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameBorderColor, typeof(Color), typeof(GsButton), Color.Black, BindingMode.TwoWay);


        /// <summary>
        /// Hides VisualElement.BackgroundColorProperty with a separate property, so setting
        /// BackgroundColor on this control does not paint the layout itself. OnPropertyChanged
        /// turns it into the gradient's start and end colours instead.
        /// </summary>
        public new static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameBackgroundColor, typeof(Color), typeof(GsButton), Color.Red,
                BindingMode.TwoWay);

        /// <summary>
        /// These strings are both the registered property names and the case labels in
        /// OnPropertyChanged. Renaming one changes both, but a constant not handled there has no
        /// visible effect.
        /// </summary>
        private const string nameTag = "Tag";
        private const string nameIndex = "Index";
        private const string nameText = "Text";
        private const string nameSelected = "Selected";
        private const string nameTextColor = "TextColor";
        private const string nameStyleOptions = "StyleOptions";
        private const string nameDisabled = "Disabled";

        private const string nameShadowColor = "ShadowColor";
        private const string nameStartColor = "StartColor";
        private const string nameEndColor = "EndColor";
        private const string nameGradientOrientation = "GradientOrientation";
        private const string nameFontSize = "FontSize";
        private const string nameCornerRadius = "CornerRadius";
        private const string nameHasShadow = "HasShadow";

        private const string nameBorderColor = "BorderColor";
        private const string nameBackgroundColor = "BackgroundColor";
        /// <summary>
        /// Holds the background colour captured on touch-down so touch-up can restore it. It is
        /// only meaningful after a down event has run.
        /// </summary>
        private Color _backgroundColor;

        public GsButton()
        {
            // Must run first, because everything below reaches into cLabel and cGradient, which
            // XAML creates here.
            InitializeComponent();

            HasShadow = false;
            GradientOrientation = StackOrientation.Vertical;
            // Only Android keeps the label's XAML vertical alignment. iOS and every other platform
            // centre the text vertically.
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    break;
                case Device.iOS:
                    cLabel.VerticalTextAlignment = TextAlignment.Center;
                    break;
                default:
                    cLabel.VerticalTextAlignment = TextAlignment.Center;
                    break;
            }

            SetupIndicator();
            // Applies the initial Normal colours and triggers a redraw.
            SetupStyle(StyleOptions);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }

        private void SetupIndicator()
        {
        }

        /// <summary>
        /// Disabled is shown only by fading the whole control to half opacity. The press and tap
        /// handlers enforce the blocking separately.
        /// </summary>
        private void SetDisable(bool on)
        {
            if (on)
                Opacity = 0.5;
            else
                Opacity = 1;
        }

        /// <summary>
        /// Each assignment below raises OnPropertyChanged. StartColor, EndColor and TextColor
        /// therefore reach cGradient and cLabel through that switch, not here.
        /// </summary>
        private void SetupStyle(ButtonStyle style)
        {
            switch (style)
            {
                case ButtonStyle.Normal:
                    switch (Device.RuntimePlatform)
                    {
                        // On Android a Normal button gets a transparent gradient. iOS and other
                        // platforms get white.
                        case Device.Android:
                            ShadowColor = Color.FromHex("#20000000");
                            StartColor = Color.Transparent;
                            EndColor = Color.Transparent;
                            break;
                        case Device.iOS:
                            ShadowColor = Color.FromHex("#20000000");
                            StartColor = Color.White;
                            EndColor = Color.White;
                            break;
                        default:
                            ShadowColor = Color.FromHex("#20000000");
                            StartColor = Color.White;
                            EndColor = Color.White;
                            break;
                    }
                    TextColor = Color.Black;
                    break;

                case ButtonStyle.Active:
                    switch (Device.RuntimePlatform)
                    {
                        case Device.Android:
                            ShadowColor = Color.FromHex("#a0000000");
                            break;
                        case Device.iOS:
                            ShadowColor = Color.FromHex("#8182f7");
                            break;
                        default:
                            ShadowColor = Color.FromHex("#8182f7");
                            break;
                    }
                    // Active takes its gradient from BackColors for every platform; only the
                    // shadow colour differs by platform.
                    StartColor = BackColors.GradientStart;
                    EndColor = BackColors.GradientEnd;
                    TextColor = Color.White;
                    break;

                case ButtonStyle.Success:
                    switch (Device.RuntimePlatform)
                    {
                        case Device.Android:
                            ShadowColor = Color.FromHex("#a0000000");
                            break;
                        case Device.iOS:
                            ShadowColor = Color.FromHex("#51be37");
                            break;
                        default:
                            ShadowColor = Color.FromHex("#51be37");
                            break;
                    }          
                    StartColor = Color.FromHex("#51be37");
                    EndColor = Color.FromHex("#51be37");
                    TextColor = Color.White;
                    break;

                // Error has no branch, so choosing it keeps the previous colours, and the renderer
                // is still asked to redraw below.
                default: break;
            }

            // The null-conditional means nothing happens if no renderer has subscribed yet.
            cGradient.RendererNeedUpdate?.Invoke(this, null);
        }


        /// <summary>
        /// Error is declared but SetupStyle treats it like an unknown value.
        /// </summary>
        public enum ButtonStyle
        {
            Normal,
            Active,
            Error,
            Success
        }

        /// <summary>
        /// Tag and Index are only stored. Nothing in this control reads them, so they exist for
        /// bindings and callers.
        /// </summary>
        public string Tag
        {
            set => SetValue(TagProperty, value);
            get => (string)GetValue(TagProperty);
        }

        public int Index
        {
            set => SetValue(IndexProperty, value);
            get => (int)GetValue(IndexProperty);
        }

        public string Text
        {
            set => SetValue(TextProperty, value);
            get => (string)GetValue(TextProperty);
        }

        /// <summary>
        /// Selected is a flag for callers; OnPropertyChanged has no case that reacts to it.
        /// </summary>
        public bool Selected
        {
            set => SetValue(SelectedProperty, value);
            get => (bool)GetValue(SelectedProperty);
        }

        public Color TextColor
        {
            set => SetValue(TextColorProperty, value);
            get => (Color)GetValue(TextColorProperty);
        }

        public ButtonStyle StyleOptions
        {
            set => SetValue(StyleOptionsProperty, value);
            get => (ButtonStyle)GetValue(StyleOptionsProperty);
        }

        public bool Disabled
        {
            set => SetValue(DisabledProperty, value);
            get => (bool)GetValue(DisabledProperty);
        }


        public Color ShadowColor
        {
            set => SetValue(ShadowColorProperty, value);
            get => (Color)GetValue(ShadowColorProperty);
        }

        public Color StartColor
        {
            set => SetValue(StartColorProperty, value);
            get => (Color)GetValue(StartColorProperty);
        }

        public Color EndColor
        {
            set => SetValue(EndColorProperty, value);
            get => (Color)GetValue(EndColorProperty);
        }

        public StackOrientation GradientOrientation
        {
            set => SetValue(GradientOrientationProperty, value);
            get => (StackOrientation)GetValue(GradientOrientationProperty);
        }

        public double FontSize
        {
            set => SetValue(FontSizeProperty, value);
            get => (double)GetValue(FontSizeProperty);
        }

        /// <summary>
        /// The base call runs first so normal property-changed notification happens before the
        /// children are updated.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameText:
                    cLabel.Text = Text;
                    break;
                case nameFontSize:
                    cLabel.FontSize = FontSize;
                    break;
                case nameTextColor:
                    cLabel.TextColor = TextColor;
                    break;
                // Derives a two-tone gradient from one colour, for example a red background gives
                // StartColor red and EndColor red darkened by 33 via MakeDarker. Those two
                // assignments re-enter this method and push the colours to cGradient, then Update
                // forces the redraw.
                case nameBackgroundColor:
                    StartColor = BackgroundColor;
                    EndColor = BackgroundColor.MakeDarker(33);
                    Update();
                    break;
                case nameStartColor:
                    cGradient.StartColor = StartColor;
                    break;
                case nameEndColor:
                    cGradient.EndColor = EndColor;
                    break;

                case nameBorderColor:
                    cFrame.BorderColor = BorderColor;
                    break;

                // SetupStyle already invokes the renderer hook, so this Update makes a second
                // redraw request.
                case nameStyleOptions:
                    SetupStyle(StyleOptions);
                    Update();
                    break;

                // Both children receive the same radius so the gradient and the frame outline keep
                // matching shapes.
                case nameCornerRadius:
                    cGradient.CornerRadius = CornerRadius;
                    cFrame.CornerRadius = CornerRadius;

                    Update();
                    break;
            }

            // Checked outside the switch but behaves like one more case: each Disabled change
            // reapplies the opacity.
            if(propertyName == nameDisabled)
            {
                SetDisable(Disabled);
            }
        }


        /// <summary>
        /// Public so callers can force cGradient to redraw after changes the property switch does
        /// not cover.
        /// </summary>
        public void Update()
        {
            cGradient.RendererNeedUpdate?.Invoke(this, null);
        }


        public float CornerRadius
        {
            set => SetValue(CornerRadiusProperty, value);
            get => (float)GetValue(CornerRadiusProperty);
        }

        public bool HasShadow
        {
            set => SetValue(HasShadowProperty, value);
            get => (bool)GetValue(HasShadowProperty);
        }

        public Color BorderColor
        {
            set => SetValue(BorderColorProperty, value);
            get => (Color)GetValue(BorderColorProperty);
        }

        public new Color BackgroundColor
        {
            set => SetValue(BackgroundColorProperty, value);
            get => (Color)GetValue(BackgroundColorProperty);
        }

        /// <summary>
        /// Undoes OnDown: restores full scale and the colour saved at press time. Assigning
        /// BackgroundColor re-derives the gradient through OnPropertyChanged.
        /// </summary>
        private void CGrid_OnUp(object sender, DownUpEventArgs e)
        {
            if (Disabled) return;

            Scale = 1;
            BackgroundColor = _backgroundColor;
            Task.Delay(1);
        }

        /// <summary>
        /// Order matters: the current colour must be saved before it is lightened, or touch-up
        /// would restore the lightened colour. For example, pressing a red button shrinks it to 98%
        /// and shows red lightened by 25 until release.
        /// </summary>
        private void CGrid_OnDown(object sender, DownUpEventArgs e)
        {
            if (Disabled) return;

            _backgroundColor = BackgroundColor;

            Scale = 0.98;
            BackgroundColor = BackgroundColor.MakeLighter(25);
            Task.Delay(1);
        }

        public event EventHandler Tapped;

        /// <summary>
        /// Setting StyleOptions restyles and redraws only when the style actually changes. Select
        /// and Deselect differ only in the Selected flag they leave behind.
        /// </summary>
        public void Select(ButtonStyle style)
        {
            StyleOptions = style;
            Selected = true;
        }

        public void Deselect(ButtonStyle style)
        {
            StyleOptions = style;
            Selected = false;
        }

        /// <summary>
        /// Forwards the frame's tap as this control's Tapped event, with the button as sender and
        /// the original TapEventArgs passed on as EventArgs. It raises nothing while Disabled.
        /// </summary>
        private void CFrame_OnTapped(object sender, TapEventArgs e)
        {
            if (Disabled) return;

            Tapped?.Invoke(this, e);
        }
    }
}
