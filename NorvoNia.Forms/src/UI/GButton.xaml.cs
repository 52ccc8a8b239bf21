/*
 * A tappable button built on TouchFrame that keeps its look in bindable properties and tells a
 * platform renderer to redraw through the RendererNeedUpdate callback. The constructor applies the
 * current StyleOptions. Later changes flow through OnPropertyChanged: text and text color go
 * straight to the XAML label cLabel, a new BackgroundColor or style recomputes the gradient
 * colors, and Disabled dims the control. Touch down and up from the grid move Light to LightOnDown
 * and back to 1.0, and raise Clicked on the down. Select and Deselect switch the style and the
 * Selected flag together.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Xam;
using NorvoNia.Forms.Controls;
using NorvoNia.Touch;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GButton : TouchFrame
    {
        /// <summary>
        /// Each constant equals the name registered for its bindable property through nameof, so
        /// the case labels in OnPropertyChanged match the propertyName Xamarin.Forms passes.
        /// Renaming a property without its constant silently drops that case.
        /// </summary>
        private const string nameTag = "Tag";
        private const string nameIndex = "Index";
        private const string nameText = "Text";
        private const string nameSelected = "Selected";
        private const string nameTextColor = "TextColor";
        private const string nameStyleOptions = "StyleOptions";
        private const string nameDisabled = "Disabled";
        private const string nameShadowColor = "ShadowColor";
        private const string nameIndicatorColor = "IndicatorColor";
        private const string nameStartColor = "StartColor";
        private const string nameEndColor = "EndColor";
        private const string nameGradientOrientation = "GradientOrientation";
        private const string nameFontSize = "FontSize";
        private const string nameBorderRadius = "BorderRadius";
        private const string nameBackgroundColor = "BackgroundColor";
        private const string nameLight = "Light";
        private const string nameLightOnDown = "LightOnDown";

        /// <summary>
        /// Default values never raise PropertyChanged, so a property left at its default never
        /// reaches OnPropertyChanged. For example, Text stays empty in cLabel until Text is
        /// assigned.
        /// </summary>
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameof(Tag), typeof(string), typeof(GButton), string.Empty);
		public static readonly BindableProperty IndexProperty = BindableProperty.Create(nameof(Index), typeof(int), typeof(GButton), 0);
		public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(GButton), string.Empty);
		public static readonly BindableProperty SelectedProperty = BindableProperty.Create(nameof(Selected), typeof(bool), typeof(GButton), false);
		public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(GButton), Color.Transparent);
        public static readonly BindableProperty StyleOptionsProperty = BindableProperty.Create(nameof(StyleOptions), typeof(ButtonStyle), typeof(GButton), ButtonStyle.Normal);
        public static readonly BindableProperty DisabledProperty = BindableProperty.Create(nameof(Disabled), typeof(bool), typeof(GButton), false);

        /// <summary>
        /// These defaults are replaced in the constructor, because SetupStyle writes ShadowColor
        /// for every style and IndicatorColor for every style except Normal.
        /// </summary>
        public static readonly BindableProperty ShadowColorProperty = BindableProperty.Create(nameof(ShadowColor), typeof(Color), typeof(GButton), Color.FromHex("#28000000"));
        public static readonly BindableProperty IndicatorColorProperty = BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(GButton), Color.FromHex("#d77cff"));

        public static readonly BindableProperty StartColorProperty = BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(GButton), Color.Transparent);
        public static readonly BindableProperty EndColorProperty = BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(GButton), Color.Transparent);
        public static readonly BindableProperty GradientOrientationProperty = BindableProperty.Create(nameof(GradientOrientation), typeof(StackOrientation), typeof(GButton), StackOrientation.Horizontal);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(GButton), 12.0);
        public static readonly BindableProperty BorderRadiusProperty = BindableProperty.Create(nameof(BorderRadius), typeof(double), typeof(GButton), 8.0);
        
        private Color _backgroundColor;
        /// <summary>
        /// The Red default is never turned into gradient colors, because no change event fires for
        /// a default. Until BackgroundColor is assigned, the gradient comes from the Normal style.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(GButton), Color.Red);

        /// <summary>
        /// Light rests at 1.0 and becomes LightOnDown, 1.2 by default, while a press is held. This
        /// class only writes Light, so what the value does depends on whoever reads it.
        /// </summary>
        public static readonly BindableProperty LightProperty = BindableProperty.Create(nameof(Light), typeof(double), typeof(GButton), 1.0);
        public static readonly BindableProperty LightOnDownProperty = BindableProperty.Create(nameof(LightOnDown), typeof(double), typeof(GButton), 1.2);

        /// <summary>
        /// This is a settable property holding one delegate rather than an event, so assigning it
        /// replaces any earlier handler. It is always invoked with null EventArgs, so handlers must
        /// not read the arguments.
        /// </summary>
        public EventHandler RendererNeedUpdate { get; set; }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Layout passes can report a width of zero or the initial -1. The renderer is only
            // asked to redraw once a real width exists.
            if (width > 0)
            {
                RendererNeedUpdate?.Invoke(this, null);
            }
        }

        public GButton()
        {
            // InitializeComponent must come first, because cLabel is created by the XAML and used
            // just below.
            InitializeComponent();
            HasShadow = false;
            GradientOrientation = StackOrientation.Vertical;

            // The label is nudged a fraction of a unit up on Android and down elsewhere, for
            // vertical centering of the text.
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    cLabel.TranslationY = -0.2;
                    break;

                case Device.iOS:
                default:
                    cLabel.TranslationY = 0.2;
                    break;
            }

            SetupIndicator();
            // An explicit call is needed, because the default Normal style raises no change event.
            // RendererNeedUpdate cannot have been assigned yet, so the redraw request inside
            // SetupStyle does nothing here.
            SetupStyle(StyleOptions);
        }

        #region Styles

        private void SetupIndicator()
        {
        }

        /// <summary>
        /// Only the opacity changes. Touches still arrive, and the touch handlers return early when
        /// Disabled is true.
        /// </summary>
        private void SetDisable(bool on)
        {
            if (on == false)
                Opacity = 1.0;
            else
                Opacity = 0.5;
        }

        public enum ButtonStyle
        {
            Normal,
            Active,
            Error,
            Success
        }

        /// <summary>
        /// Each style writes ShadowColor, StartColor, EndColor and TextColor, and every style
        /// except Normal also writes IndicatorColor. Android gets a dark translucent shadow, other
        /// platforms a tinted one. Setting TextColor goes through OnPropertyChanged, which copies
        /// it to cLabel. An enum value outside the four cases changes nothing but still requests a
        /// redraw.
        /// </summary>
        private void SetupStyle(ButtonStyle style)
        {
            switch (style)
            {
                case ButtonStyle.Normal:
                    {
                        switch (Device.RuntimePlatform)
                        {
                            case Device.Android:
                                ShadowColor = Color.FromHex("#20000000");
                                StartColor = Color.Transparent;
                                EndColor = Color.Transparent;
                                break;

                            case Device.iOS:
                            default:
                                ShadowColor = Color.FromHex("#20000000");
                                // On Android the Normal gradient is transparent, and elsewhere it
                                // is solid white.
                                StartColor = Color.White;
                                EndColor = Color.White;
                                break;
                        }


                        TextColor = Color.Black;
                    }
                    break;

                case ButtonStyle.Active:
                    {
                        IndicatorColor = Color.FromHex("#d77cff");

                        switch (Device.RuntimePlatform)
                        {
                            case Device.Android:
                                ShadowColor = Color.FromHex("#a0000000"); 
                                break;

                            case Device.iOS:
                            default:
                                ShadowColor = Color.FromHex("#8182f7");
                                break;
                        }

						StartColor = BackColors.GradientStart;
                        EndColor = BackColors.GradientEnd;
                        TextColor = Color.White;
                    }
                    break;

                case ButtonStyle.Error:
                    {
                        IndicatorColor = Color.FromHex("#ff2727");

                        switch (Device.RuntimePlatform)
                        {
                            case Device.Android:
                                ShadowColor = Color.FromHex("#90000000");
                                break;

                            case Device.iOS:
                            default:
                                ShadowColor = Color.FromHex("#fb6363");
                                break;
                        }
                        // IndicatorColor was just set to #ff2727, so both ends match and the Error
                        // gradient is flat. Success works the same way with #51be37.
                        StartColor = IndicatorColor;
                        EndColor = Color.FromHex("#ff2727");
                        TextColor = Color.White;
                    }
                    break;

                case ButtonStyle.Success:
                    {
                        IndicatorColor = Color.FromHex("#51be37");

                        switch (Device.RuntimePlatform)
                        {
                            case Device.Android:
                                ShadowColor = Color.FromHex("#a0000000");
                                break;

                            case Device.iOS:
                            default:
                                ShadowColor = Color.FromHex("#51be37");
                                break;
                        }
                        StartColor = IndicatorColor;
                        EndColor = IndicatorColor;
                        TextColor = Color.White;
                    }
                    break;
            }

            RendererNeedUpdate?.Invoke(this, null);
        }
        #endregion

        #region Visual Props

        /// <summary>
        /// This hides the inherited Tag member. Code that reaches the control through a base-class
        /// reference sees the base member, not this string property.
        /// </summary>
        public new string Tag
        {
            get { return (string)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
				
        public bool Selected
        {
            get { return (bool)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }

        public Color TextColor
		{
			get { return (Color)GetValue(TextColorProperty); }
			set { SetValue(TextColorProperty, value); }
		}

        public ButtonStyle StyleOptions
        {
            get { return (ButtonStyle)GetValue(StyleOptionsProperty); }
            set { SetValue(StyleOptionsProperty, value); }
        }

        public bool Disabled
        {
            get { return (bool)GetValue(DisabledProperty); }
            set { SetValue(DisabledProperty, value); }
        }

        public Color ShadowColor
        {
            get { return (Color)GetValue(ShadowColorProperty); }
            set { SetValue(ShadowColorProperty, value); }
        }
        public Color IndicatorColor
        {
            get { return (Color)GetValue(IndicatorColorProperty); }
            set { SetValue(IndicatorColorProperty, value); }
        }


        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }

        public StackOrientation GradientOrientation
        {
            get { return (StackOrientation)GetValue(GradientOrientationProperty); }
            set { SetValue(GradientOrientationProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public double BorderRadius
        {
            get { return (double)GetValue(BorderRadiusProperty); }
            set { SetValue(BorderRadiusProperty, value); }
        }

        /// <summary>
        /// Xamarin.Forms raises this only when a bindable value actually changes. Setting
        /// StyleOptions to its current value therefore does not rerun SetupStyle.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameText:
                    cLabel.Text = Text;
                    break;

               

                case nameTextColor:
                    cLabel.TextColor = TextColor;
                    break;

               

                // BackgroundColor and StyleOptions both write StartColor and EndColor, so
                // whichever changes last decides the gradient. The end color is the same color
                // darkened by MakeDarker with 15.
                case nameBackgroundColor:
                    StartColor = BackgroundColor;
                    EndColor = BackgroundColor.MakeDarker(15);

                    Update();
                    break;
                case nameDisabled:
                    SetDisable(Disabled);
                    break;

                case nameStyleOptions:
                    // SetupStyle already invokes RendererNeedUpdate, so the following Update makes
                    // a second call, and handlers see two redraw requests per style change.
                    SetupStyle(StyleOptions);
                    Update();
                    break;

                    
            }
        }

        /// <summary>
        /// Public so callers can force a redraw after changing properties that OnPropertyChanged
        /// does not handle, such as ShadowColor or BorderRadius.
        /// </summary>
        public void Update()
        {
            RendererNeedUpdate?.Invoke(this, null);
        }


        #endregion

        #region Values

        
        /// <summary>
        /// This property is backed by this class's own BackgroundColorProperty. The gradient
        /// recalculation only reacts to changes made through it.
        /// </summary>
        public Color BackgroundColor
        {
            get {  return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

      
        public double Light
        {
            get { return (double)GetValue(LightProperty); }
            set { SetValue(LightProperty, value); }
        }

        public double LightOnDown
        {
            get { return (double)GetValue(LightOnDownProperty); }
            set { SetValue(LightOnDownProperty, value); }
        }


        #endregion

        #region Events

        private void CGrid_OnUp(object sender, DownUpEventArgs e)
        {
            // Because of this check, if Disabled becomes true during a press, Light stays at
            // LightOnDown until Release is called.
            if (Disabled)
            {
                return;
            }
            OnUp();
        }

        private void CGrid_OnDown(object sender, DownUpEventArgs e)
        {
            if (Disabled)
            {
                return;
            }
            
            // The sound is requested by the task name playClickSound from the native layer before
            // the highlight changes.
            NorvoNia.Xam.CoreBase.Native.ExecuteTask("playClickSound", null);
            this.Light = LightOnDown;
            // Clicked fires on the press itself, not on release, and receives the DownUpEventArgs
            // from the grid.
            Clicked?.Invoke(this, e);
        }

        /// <summary>
        /// Lets callers reset the pressed look without an up event, for example after a press was
        /// cut short.
        /// </summary>
        public void Release()
        {
            OnUp();
        }

        protected void OnUp()
        {
            // This resets to the literal 1.0, not to the bound Light default, so a custom resting
            // Light value is lost after the first press.
            Light = 1.0;
        }

        public event EventHandler Clicked;
        #endregion


        /// <summary>
        /// Выделить и изменить фон кнопки
        /// </summary>
        public void Select(ButtonStyle style)
        {
            // The style is set before the flag. If the style is unchanged, no restyle or redraw
            // happens, and only Selected changes.
            StyleOptions = style;
            Selected = true;
        }

        /// <summary>
        /// Снять выделение и изменить фон кнопки
        /// </summary>
        public void Deselect(ButtonStyle style)
        {
            // Like Select, only a changed style triggers SetupStyle and a redraw.
            StyleOptions = style;
            Selected = false;
        }
    }
}
