/*
 * Builds a tappable frame that shows a label between a main image on the left or right, two
 * accessory images and a half-opaque background image. Each bindable property is stored on the
 * frame and copied onto the inner controls only in OnPropertyChanged, which matches the changed
 * name against the name constants and writes the new value to the label, image or layout that
 * shows it. ImagePosition picks which of the two main image controls receives the image settings.
 * A touch-down plays a short shrink, grow and settle animation on the center stack, guarded so
 * runs don't overlap, and taps pass through an AntiSpamClick object that raises the public Tapped
 * event.
 */
using System;
using NorvoNia.Touch;
using Frame = Xamarin.Forms.Frame;
using NorvoNia.Xam.Antispam;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NorvoNia.UI
{

    /// <summary>
    /// Image button with image either right or left with text visable also.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyImageButton : Frame
    {
        /// <summary>
        /// Each constant must equal both the CLR property name and the name given to
        /// BindableProperty.Create, because OnPropertyChanged receives that name and the switch
        /// matches it against these constants; with a mismatch the value is stored but never
        /// reaches the inner control.
        /// </summary>
        private const string nameImageAspect = "ImageAspect";
        private const string nameImageMargin = "ImageMargin";
        private const string nameUppercase = "Uppercase";
        private const string nameImagePosition = "ImagePosition";
        private const string nameHorizontalTextAlignment = "HorizontalTextAlignment";
        private const string nameSpacing = "Spacing";
        private const string nameFontAttributes = "FontAttributes";
        private const string nameFontSize = "FontSize";
        private const string nameFontFamily = "FontFamily";
        private const string nameTextColor = "TextColor";
        private const string nameFormattedText = "FormattedText";
        private const string nameText = "Text";
        private const string nameImageSource = "ImageSource";
        private const string nameFxSource = "FxSource";
        private const string nameLeftAccessorySource = "LeftAccessorySource";
        private const string nameRightAccessorySource = "RightAccessorySource";
        private const string nameImageHeightRequest = "ImageHeightRequest";
        private const string nameImageWidthRequest = "ImageWidthRequest";
        private const string nameImageTintColor = "ImageTintColor";

        public enum LayoutPosition
        {
            Left,
            Right
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the named inner controls that
        /// OnPropertyChanged writes to. FontSize 12 differs from the property's 1.0 default, so
        /// setting it raises a change that pushes 12 to ControlLabel.
        /// </summary>
        public NiftyImageButton()
        {
            InitializeComponent();

            this.FontSize = 12;
            imgBack.Opacity = 0.5;
        }

        /// <summary>
        /// Raised from the AntiSpamClick callback with the sender and arguments that object passes
        /// to ClickFunc.
        /// </summary>
        public event EventHandler Tapped;

        #region Switch happy clicky

        /// <summary>
        /// Created on the first tap and reused for all later taps, so the ClickFunc subscription is
        /// added once.
        /// </summary>
        private AntiSpamClick Clicker_Grid_OnTapped { get; set; }

        /// <summary>
        /// Every tap is handed to Click; Tapped is raised only when AntiSpamClick calls ClickFunc.
        /// The AntiSpamClick constructor gets the first tap's sender and arguments only.
        /// </summary>
        private void OnTapped_Frame(object sender, EventArgs e)
        {
            if (Clicker_Grid_OnTapped == null)
            {
                Clicker_Grid_OnTapped = new AntiSpamClick(sender, e);
                Clicker_Grid_OnTapped.ClickFunc += (async (sEnder, pArams) =>
                {
                    Tapped?.Invoke(sEnder, pArams);
                });
            }

            Clicker_Grid_OnTapped.Click(sender, e);
        }

        #endregion

        /// <summary>
        /// The base call comes first, so PropertyChanged subscribers are notified before the inner
        /// controls are updated.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // img is the main image on the side ImagePosition selects; while it is null, as before
            // InitializeComponent has run, every case is skipped, the label ones included.
            var img = GetImageControl();
            if (img == null) return;

            switch (propertyName)
            {
                case nameHorizontalTextAlignment:
                    ControlLabel.HorizontalTextAlignment = HorizontalTextAlignment;
                    break;

                // The Text getter already applies Uppercase, so with Uppercase true a stored "ok"
                // reaches the label as "OK".
                case nameText:
                    ControlLabel.Text = Text;
                    break;

                // FormattedText is stored as a string; assigning it to the label's FormattedText
                // relies on the Xamarin.Forms conversion from string to FormattedString.
                case nameFormattedText:
                    ControlLabel.FormattedText = FormattedText;
                    break;

                case nameTextColor:
                    ControlLabel.TextColor = this.TextColor;
                    break;

                case nameFontAttributes:
                    ControlLabel.FontAttributes = FontAttributes;
                    break;

                case nameFontFamily:
                    ControlLabel.FontFamily = FontFamily;
                    break;

                case nameFontSize:
                    ControlLabel.FontSize = FontSize;
                    break;

                // FxSource feeds imgBack, which the constructor sets to half opacity.
                case nameFxSource:
                    imgBack.Source = FxSource;
                    break;

                // A null ImageSource changes nothing; a non-null one is assigned and makes the
                // main image visible, and any exception from that is swallowed, leaving the
                // control as it was.
                case nameImageSource:
                    if (ImageSource != null)
                    {
                        try
                        {
                            img.Source = ImageSource;
                            img.IsVisible = true;
                        }
                        catch
                        {
                        }
                    }

                    break;

                // Accessories follow the same rule: null changes nothing, a source shows the
                // accessory, and assignment errors are swallowed.
                case nameLeftAccessorySource:
                    if (LeftAccessorySource != null)
                    {
                        try
                        {
                            ControlImageLeftAccessory.Source = LeftAccessorySource;
                            ControlImageLeftAccessory.IsVisible = true;
                        }
                        catch
                        {
                        }
                    }

                    break;

                case nameRightAccessorySource:
                    if (RightAccessorySource != null)
                    {
                        try
                        {
                            ControlImageRightAccessory.Source = RightAccessorySource;
                            ControlImageRightAccessory.IsVisible = true;
                        }
                        catch
                        {
                        }
                    }
                    break;

                // One size drives the main image and both accessories, and only the main image
                // also gets a minimum height; for example 32 makes all three images 32 tall.
                case nameImageHeightRequest:
                    img.HeightRequest = ImageHeightRequest;
                    img.MinimumHeightRequest = ImageHeightRequest;
                    ControlImageLeftAccessory.HeightRequest = ImageHeightRequest;
                    ControlImageRightAccessory.HeightRequest = ImageHeightRequest;
                    break;

                case nameImageWidthRequest:
                    img.WidthRequest = ImageWidthRequest;
                    ControlImageLeftAccessory.WidthRequest = ImageWidthRequest;
                    ControlImageRightAccessory.WidthRequest = ImageWidthRequest;
                    break;

                case nameImageAspect:
                    img.Aspect = ImageAspect;
                    break;

                case nameSpacing:
                    ControlLayout.ColumnSpacing = Spacing;
                    stackCenter.Spacing = Spacing;
                    break;

                // The list is cleared first, so each change leaves at most one tint, and
                // Transparent, the default, means no tint. Any other colour goes to
                // FFImageLoading's TintTransformation as its hex string with EnableSolidColor set.
                case nameImageTintColor:
                    img.Transformations.Clear();

                    if (ImageTintColor != Color.Transparent)
                    {
                        img.Transformations.Add(new TintTransformation(ImageTintColor.ToHex())
                        {
                            EnableSolidColor = true
                        });
                    }

                    break;

                // Both main image controls get the margin whatever the position, so switching
                // sides keeps it.
                case nameImageMargin:
                    ControlImageLeft.Margin = ImageMargin;
                    ControlImageRight.Margin = ImageMargin;
                    break;

                // Hides the image control on the other side, then re-raises the image-related
                // names so their current values are copied onto the control GetImageControl now
                // returns, which did not receive them while the other side was selected.
                case nameImagePosition:
                    if (ImagePosition == LayoutPosition.Left)
                    {
                        ControlImageRight.IsVisible = false;
                    }else if (ImagePosition == LayoutPosition.Right)
                    {
                        ControlImageLeft.IsVisible = false;
                    }

                    // These calls run back through this same method, base call included, so
                    // PropertyChanged listeners also see these five names.
                    OnPropertyChanged(nameImageHeightRequest);
                    OnPropertyChanged(nameImageWidthRequest);
                    OnPropertyChanged(nameImageSource);
                    OnPropertyChanged(nameImageTintColor);
                    OnPropertyChanged(nameImageAspect);
                    break;

                // The Text getter depends on Uppercase, so re-raising Text pushes the converted or
                // original text to the label.
                case nameUppercase:
                    OnPropertyChanged(nameText);
                    break;
            }
        }

        /// <summary>
        /// Any value other than Left, Right included, selects ControlImageRight.
        /// </summary>
        private CachedImage GetImageControl()
        {
            if (ImagePosition == LayoutPosition.Left)
                return ControlImageLeft;

            return ControlImageRight;
        }

        /// <summary>
        /// A property left at its default raises no change, so its inner control keeps its own
        /// value; the 24.0 image size and 8.0 spacing below reach the controls only if something
        /// sets a different value first.
        /// </summary>
        public static readonly BindableProperty ImageAspectProperty =
            BindableProperty.Create(propertyName: nameImageAspect,
                returnType: typeof(Aspect),
                declaringType: typeof(NiftyImageButton),
                defaultValue: Aspect.Fill);

        public static readonly BindableProperty ImageMarginProperty =
            BindableProperty.Create(propertyName: nameImageMargin,
                returnType: typeof(Thickness),
                declaringType: typeof(NiftyImageButton),
                defaultValue: new Thickness(0));

        public static readonly BindableProperty UppercaseProperty =
            BindableProperty.Create(propertyName: nameUppercase,
                returnType: typeof(bool),
                declaringType: typeof(NiftyImageButton),
                defaultValue: false);

        public static readonly BindableProperty ImagePositionProperty =
            BindableProperty.Create(propertyName: nameImagePosition,
                returnType: typeof(LayoutPosition),
                declaringType: typeof(NiftyImageButton),
                defaultValue: LayoutPosition.Left);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(propertyName: nameHorizontalTextAlignment,
                returnType: typeof(TextAlignment),
                declaringType: typeof(NiftyImageButton),
                defaultValue: TextAlignment.Start);

        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(propertyName: nameSpacing,
                returnType: typeof(double),
                declaringType: typeof(NiftyImageButton),
                defaultValue: 8.0);

        public static readonly BindableProperty FontAttributesProperty =
            BindableProperty.Create(propertyName: nameFontAttributes,
                returnType: typeof(FontAttributes),
                declaringType: typeof(NiftyImageButton),
                defaultValue: FontAttributes.None);

        /// <summary>
        /// The 1.0 default is replaced by the 12 that the constructor sets, so a new button starts
        /// at 12.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(propertyName: nameFontSize,
                returnType: typeof(double),
                declaringType: typeof(NiftyImageButton),
                defaultValue: 1.0);

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(propertyName: nameFontFamily,
                returnType: typeof(string),
                declaringType: typeof(NiftyImageButton),
                defaultValue: string.Empty);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(propertyName: nameTextColor,
                returnType: typeof(Color),
                declaringType: typeof(NiftyImageButton),
                defaultValue: Color.Black);

        public static readonly BindableProperty FormattedTextProperty =
            BindableProperty.Create(propertyName: nameFormattedText,
                returnType: typeof(string),
                declaringType: typeof(NiftyImageButton),
                defaultValue: string.Empty);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(propertyName: nameText,
                returnType: typeof(string),
                declaringType: typeof(NiftyImageButton),
                defaultValue: string.Empty);

        /// <summary>
        /// The four image-source properties have no default, so they start null and the null checks
        /// in OnPropertyChanged leave their controls untouched until a source is set.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(propertyName: nameImageSource,
                returnType: typeof(ImageSource),
                declaringType: typeof(NiftyImageButton));

        public static readonly BindableProperty FxSourceProperty =
            BindableProperty.Create(propertyName: nameFxSource,
                returnType: typeof(ImageSource),
                declaringType: typeof(NiftyImageButton));

        public static readonly BindableProperty LeftAccessorySourceProperty =
            BindableProperty.Create(propertyName: nameLeftAccessorySource,
                returnType: typeof(ImageSource),
                declaringType: typeof(NiftyImageButton));

        public static readonly BindableProperty RightAccessorySourceProperty =
            BindableProperty.Create(propertyName: nameRightAccessorySource,
                returnType: typeof(ImageSource),
                declaringType: typeof(NiftyImageButton));
        
        public static readonly BindableProperty ImageHeightRequestProperty =
            BindableProperty.Create(propertyName: nameImageHeightRequest,
                returnType: typeof(double),
                declaringType: typeof(NiftyImageButton),
                defaultValue: 24.0);

        public static readonly BindableProperty ImageWidthRequestProperty =
            BindableProperty.Create(propertyName: nameImageWidthRequest,
                returnType: typeof(double),
                declaringType: typeof(NiftyImageButton),
                defaultValue: 24.0);

        public static readonly BindableProperty ImageTintColorProperty =
            BindableProperty.Create(propertyName: nameImageTintColor,
                returnType: typeof(Color),
                declaringType: typeof(NiftyImageButton),
                defaultValue: Color.Transparent);

        

        #region Properties

        public Aspect ImageAspect
        {
            get => (Aspect)GetValue(ImageAspectProperty);
            set => SetValue(ImageAspectProperty, value);
        }

        public Thickness ImageMargin
        {
            get => (Thickness)GetValue(ImageMarginProperty);
            set => SetValue(ImageMarginProperty, value);
        }

        public bool Uppercase
        {
            get => (bool) GetValue(UppercaseProperty);
            set => SetValue(UppercaseProperty, value);
        }

        public LayoutPosition ImagePosition
        {
            get => (LayoutPosition) GetValue(ImagePositionProperty);
            set => SetValue(ImagePositionProperty, value);
        }

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment) GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string FormattedText
        {
            get => (string)GetValue(FormattedTextProperty);
            set => SetValue(FormattedTextProperty, value);
        }

        public string Text
        {
            // Uppercase is applied on each read, not on write, so the stored text keeps its case;
            // ToUpper uses the current culture and ?. keeps null as null.
            get => Uppercase ? ((string)GetValue(TextProperty))?.ToUpper() : (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public ImageSource FxSource
        {
            get => (ImageSource)GetValue(FxSourceProperty);
            set => SetValue(FxSourceProperty, value);
        }

        public ImageSource LeftAccessorySource
        {
            get => (ImageSource)GetValue(LeftAccessorySourceProperty);
            set => SetValue(LeftAccessorySourceProperty, value);
        }

        public ImageSource RightAccessorySource
        {
            get => (ImageSource)GetValue(RightAccessorySourceProperty);
            set => SetValue(RightAccessorySourceProperty, value);
        }
        public double ImageHeightRequest
        {
            get => (double)GetValue(ImageHeightRequestProperty);
            set => SetValue(ImageHeightRequestProperty, value);
        }

        public double ImageWidthRequest
        {
            get => (double)GetValue(ImageWidthRequestProperty);
            set => SetValue(ImageWidthRequestProperty, value);
        }

        public Color ImageTintColor
        {
            get => (Color)GetValue(ImageTintColorProperty);
            set => SetValue(ImageTintColorProperty, value);
        }

        #endregion

        /// <summary>
        /// True while the press animation runs; it is set and cleared inside the action queued on
        /// the main thread.
        /// </summary>
        private bool lock_down { get; set; }

        /// <summary>
        /// Returns at once while an animation is running, so repeated downs don't stack scale
        /// animations.
        /// </summary>
        private void NiftyImageButton_OnDown(object sender, DownUpEventArgs e)
        {
            if (lock_down)
                return;

            // lock_down is cleared after the try/catch, so an animation that throws still frees
            // the next press.
            Device.BeginInvokeOnMainThread(async () =>
            {
                lock_down = true;

                try
                {
                    // Shrink to 80% in 40 ms, overshoot to 110% in 125 ms, settle at 100% in 75
                    // ms, 240 ms in all; only stackCenter is scaled, so the frame keeps its size.
                    await stackCenter.ScaleTo(0.8, 40);
                    await stackCenter.ScaleTo(1.1, 125);
                    await stackCenter.ScaleTo(1, 75);
                }
                catch (Exception)
                {
                    // ignored
                }

                lock_down = false;

            });
        }

        private void OnImageErrors(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs errorEventArgs)
        {
        }

        private void ImgBack_OnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
        }

        private void ImgBack_OnSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
        {
        }

        public void Refresh()
        {
            
        }
    }
}
