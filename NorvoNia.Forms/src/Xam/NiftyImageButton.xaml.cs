/*
 * Shows a tappable frame with a label and optional images: a main image on the left or right, plus
 * a left and a right accessory image. Its bindable properties hold the settings, and
 * OnPropertyChanged copies each changed value onto the matching child control. It picks the main
 * image control through GetImageControl, which follows ImagePosition. A tap goes through a lazily
 * made Antispam.AntiSpamClick whose ClickFunc raises Tapped, and a down event plays a short scale
 * animation guarded by lock_down. Setting ImagePosition replays the image settings so that the
 * newly chosen image control receives them.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Touch;
using Frame = Xamarin.Forms.Frame;
using DownUpEventArgs = NorvoNia.Touch.DownUpEventArgs;
using TapEventArgs = NorvoNia.Touch.TapEventArgs;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyImageButton : Frame
    { 
        /// <summary>
        /// Each constant is both the name its BindableProperty is created with and a case label in
        /// OnPropertyChanged, so renaming one side alone silently stops that property from reaching
        /// the child controls.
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

        public NiftyImageButton()
        {
            InitializeComponent();
            // Set after InitializeComponent so the change is forwarded to ControlLabel; it
            // replaces the default of 1 in FontSizeProperty on every instance.
            FontSize = 12;
            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the label is shifted down by one unit; TranslationY moves it after layout
                // without changing its measured size.
                this.ControlLabel.TranslationY = 1;
            }
        }



        /// <summary>
        /// Raised from the ClickFunc of the Antispam.AntiSpamClick in OnTapped_Frame, not directly
        /// by the tap handler, with the sender and arguments that object passes on.
        /// </summary>
        public event EventHandler Tapped;

        /// <summary>
        /// Made on the first tap and then kept, so every later tap goes through the same instance
        /// and its state.
        /// </summary>
        private Antispam.AntiSpamClick Clicker_Grid_OnTapped { get; set; }

        private void OnTapped_Frame(object sender, EventArgs e)
        {
            if (Clicker_Grid_OnTapped == null)
            {
                // The first tap's sender and arguments go to the constructor; every tap, this one
                // included, is then passed to Click below.
                Clicker_Grid_OnTapped = new Antispam.AntiSpamClick(sender, e);
                Clicker_Grid_OnTapped.ClickFunc += async (sEnder, pArams) =>
                {
                    Tapped?.Invoke(sEnder, pArams);
                };
            }

            Clicker_Grid_OnTapped.Click(sender, e);
        }

        /// <summary>
        /// Runs for every property change. Base is called first so PropertyChanged listeners see
        /// the change, and then the value is copied onto the matching child control; names not in
        /// the switch only reach base.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            var ImageControl = this.GetImageControl();
            // While the image control is null nothing is forwarded, not even text. A value set
            // during that time reaches the controls only when its property is raised again.
            if (ImageControl == null) return;
            switch (propertyName)
            {
                case nameText:
                    // Text returns the upper-cased value when Uppercase is set, so the label gets
                    // that form.
                    ControlLabel.Text = Text;
                    break;
                case nameFormattedText:
                    ControlLabel.FormattedText = FormattedText;
                    break;
                case nameTextColor:
                    ControlLabel.TextColor = TextColor;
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
                case nameHorizontalTextAlignment:
                    ControlLabel.HorizontalTextAlignment = HorizontalTextAlignment;
                    break;
                case nameImageSource:
                    // The two ifs are exclusive: a null source clears and hides the main image,
                    // and a non-null one is set and shown.
                    if (ImageSource == null)
                    {
                        ImageControl.Source = null;
                        ImageControl.IsVisible = false;
                    }
                    if (ImageSource != null)
                        try
                        {
                            ImageControl.Source = ImageSource;
                            ImageControl.IsVisible = true;
                        }
                        catch
                        {

                        }


                    break;
                case nameLeftAccessorySource:
                    // Only a non-null source is applied; setting it back to null leaves the
                    // previous accessory image and its visibility as they were.
                    if (LeftAccessorySource != null)
                        try
                        {
                            ControlImageLeftAccessory.Source = LeftAccessorySource;
                            ControlImageLeftAccessory.IsVisible = true;
                        }
                        catch
                        {

                        }


                    break;
                case nameRightAccessorySource:
                    if (RightAccessorySource != null)
                        try
                        {
                            ControlImageRightAccessory.Source = RightAccessorySource;
                            ControlImageRightAccessory.IsVisible = true;
                        }
                        catch
                        {

                        }

                    break;
                case nameImageHeightRequest:
                    ImageControl.HeightRequest = ImageHeightRequest;
                    // Only the main image also gets a minimum height, so layout does not shrink it
                    // below the request; the accessories get the height request alone.
                    ImageControl.MinimumHeightRequest = ImageHeightRequest;
                    ControlImageLeftAccessory.HeightRequest = ImageHeightRequest;
                    ControlImageRightAccessory.HeightRequest = ImageHeightRequest;
                    break;
                case nameImageWidthRequest:
                    ImageControl.WidthRequest = ImageWidthRequest;
                    ControlImageLeftAccessory.WidthRequest = ImageWidthRequest;
                    ControlImageRightAccessory.WidthRequest = ImageWidthRequest;
                    break;
                case nameImageAspect:
                    ImageControl.Aspect = ImageAspect;
                    break;
                case nameSpacing:
                    // One Spacing value feeds both the grid's column gap and stackCenter's gap, so
                    // the two cannot be set apart.
                    ControlLayout.ColumnSpacing = Spacing;
                    stackCenter.Spacing = Spacing;
                    break;
                case nameImageTintColor:
                    // Existing transformations are cleared first so that a new tint replaces the
                    // old one instead of stacking on it. Transparent, the default, adds no tint
                    // and leaves the image in its own colours.
                    ImageControl.Transformations.Clear();

                    var tintColor = ImageTintColor;
                    if (ImageTintColor != Color.Transparent)
                    {
                        // The colour is handed to the transformation as the hex string from ToHex.
                        ImageControl.Transformations.Add(new TintTransformation(ImageTintColor.ToHex())
                        { EnableSolidColor = true });
                    }

                    break;
                case nameImageMargin:
                    // Both image controls get the margin, whichever one ImagePosition shows.
                    ControlImageLeft.Margin = ImageMargin;
                    ControlImageRight.Margin = ImageMargin;
                    break;
                case nameImagePosition:
                    // Only the image on the other side is hidden here. The chosen side becomes
                    // visible through the replayed ImageSource case, and only when a source is
                    // set.
                    if (ImagePosition == LayoutPosition.Left)
                        ControlImageRight.IsVisible = false;

                    else if (ImagePosition == LayoutPosition.Right)
                        ControlImageLeft.IsVisible = false;

                    // These calls re-enter this method with GetImageControl now returning the
                    // newly chosen side, which copies size, source, tint and aspect onto it. For
                    // example, switching from Left to Right with an ImageHeightRequest of 32 gives
                    // ControlImageRight a height request of 32.
                    OnPropertyChanged(nameImageHeightRequest);
                    OnPropertyChanged(nameImageWidthRequest);
                    OnPropertyChanged(nameImageSource);
                    OnPropertyChanged(nameImageTintColor);
                    OnPropertyChanged(nameImageAspect);
                    break;
                case nameUppercase:
                    // Re-raising Text makes the label pick up the upper-cased or plain form; for
                    // example, Send becomes SEND when Uppercase turns true, using the current
                    // culture's ToUpper.
                    OnPropertyChanged(nameText);
                    break;
            }
        }

        /// <summary>
        /// Left maps to ControlImageLeft; Right and any undefined enum value map to
        /// ControlImageRight.
        /// </summary>
        CachedImage GetImageControl()
        {
            switch (ImagePosition)
            {
                case LayoutPosition.Left:
                    return ControlImageLeft;
                case LayoutPosition.Right:
                default:
                    return ControlImageRight;
            }
        }



        #region Bindable Properties

        public enum LayoutPosition
        {
            Left,
            Right,
        }

        /// <summary>
        /// Fill is the default aspect, which stretches the image to the requested size without
        /// keeping its ratio.
        /// </summary>
        public static readonly BindableProperty ImageAspectProperty =
            BindableProperty.Create(nameImageAspect, typeof(Aspect), typeof(NiftyImageButton), Aspect.Fill);

        public Aspect ImageAspect
        {
            get { return (Aspect)GetValue(ImageAspectProperty); }
            set { SetValue(ImageAspectProperty, value); }
        }

        public static readonly BindableProperty ImageMarginProperty =
            BindableProperty.Create(nameImageMargin, typeof(Thickness), typeof(NiftyImageButton), new Thickness(0, 0, 0, 0));

        public Thickness ImageMargin
        {
            get { return (Thickness)GetValue(ImageMarginProperty); }
            set { SetValue(ImageMarginProperty, value); }
        }

        public static readonly BindableProperty UppercaseProperty =
            BindableProperty.Create(nameUppercase, typeof(bool), typeof(NiftyImageButton), false);

        public bool Uppercase
        {
            get { return (bool)GetValue(UppercaseProperty); }
            set { SetValue(UppercaseProperty, value); }
        }

        public static readonly BindableProperty ImagePositionProperty = BindableProperty.Create(
                nameImagePosition, typeof(LayoutPosition), typeof(NiftyImageButton), LayoutPosition.Left);
        public LayoutPosition ImagePosition
        {
            get
            {
                return (LayoutPosition)GetValue(ImagePositionProperty);
            }
            set
            {
                SetValue(ImagePositionProperty, value);
            }
        }

        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(
                nameHorizontalTextAlignment, typeof(TextAlignment), typeof(NiftyImageButton), TextAlignment.Start);
        public TextAlignment HorizontalTextAlignment
        {
            get
            {
                return (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            }
            set
            {
                SetValue(HorizontalTextAlignmentProperty, value);
            }
        }

        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameSpacing, typeof(double), typeof(NiftyImageButton), (double)8);
        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        public static readonly BindableProperty FontAttributesProperty =
            BindableProperty.Create(nameFontAttributes, typeof(FontAttributes), typeof(NiftyImageButton), FontAttributes.None);

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        /// <summary>
        /// The default of 1 is replaced by 12 in the constructor.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameFontSize, typeof(double), typeof(NiftyImageButton), (double)1);

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameFontFamily, typeof(string), typeof(NiftyImageButton), string.Empty);

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameTextColor, typeof(Color),
                typeof(NiftyImageButton), Color.Black);

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create(
                nameFormattedText, typeof(string), typeof(NiftyImageButton), string.Empty);

        public string FormattedText
        {
            get { return (string)GetValue(FormattedTextProperty); }
            set { SetValue(FormattedTextProperty, value); }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
                nameText, typeof(string), typeof(NiftyImageButton), string.Empty);
        /// <summary>
        /// Uppercase is applied on read, so the stored value keeps its case and turning Uppercase
        /// off restores it; a null stored text stays null.
        /// </summary>
        public string Text
        {
            get
            {
                return Uppercase ? ((string)GetValue(TextProperty))?.ToUpper() : ((string)GetValue(TextProperty));
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
            nameImageSource, typeof(ImageSource), typeof(NiftyImageButton), defaultValue: null);

        public ImageSource ImageSource
        {
            set { SetValue(ImageSourceProperty, value); }
            get { return (ImageSource)GetValue(ImageSourceProperty); }
        }

        public static readonly BindableProperty FxSourceProperty = BindableProperty.Create(
            nameFxSource, typeof(ImageSource), typeof(NiftyImageButton), defaultValue: null);

        public ImageSource FxSource
        {
            set { SetValue(FxSourceProperty, value); }
            get { return (ImageSource)GetValue(FxSourceProperty); }
        }

        public static readonly BindableProperty LeftAccessorySourceProperty = BindableProperty.Create(
            nameLeftAccessorySource, typeof(ImageSource), typeof(NiftyImageButton), defaultValue: null);

        public ImageSource LeftAccessorySource
        {
            set { SetValue(LeftAccessorySourceProperty, value); }
            get { return (ImageSource)GetValue(LeftAccessorySourceProperty); }
        }

        public static readonly BindableProperty RightAccessorySourceProperty = BindableProperty.Create(
            nameRightAccessorySource, typeof(ImageSource), typeof(NiftyImageButton), defaultValue: null);

        public ImageSource RightAccessorySource
        {
            set { SetValue(RightAccessorySourceProperty, value); }
            get { return (ImageSource)GetValue(RightAccessorySourceProperty); }
        }

        /// <summary>
        /// Both image size requests default to 24 and apply to the main image and to both
        /// accessories.
        /// </summary>
        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create(
            nameImageHeightRequest, typeof(double), typeof(NiftyImageButton), defaultValue: (double)24);

        public double ImageHeightRequest
        {
            set { SetValue(ImageHeightRequestProperty, value); }
            get { return (double)GetValue(ImageHeightRequestProperty); }
        }

        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create(
            nameImageWidthRequest, typeof(double), typeof(NiftyImageButton), defaultValue: (double)24);

        public double ImageWidthRequest
        {
            set { SetValue(ImageWidthRequestProperty, value); }
            get { return (double)GetValue(ImageWidthRequestProperty); }
        }

        public static readonly BindableProperty ImageTintColorProperty = BindableProperty.Create(nameImageTintColor, typeof(Color),
            typeof(NiftyImageButton), Color.Transparent);

        public Color ImageTintColor
        {
            get { return (Color)GetValue(ImageTintColorProperty); }
            set { SetValue(ImageTintColorProperty, value); }
        }

        #endregion

        /// <summary>
        /// True while the press animation runs, so down events that arrive during it are ignored.
        /// </summary>
        private bool lock_down { get; set; }

        private void NiftyImageButton_OnDown(object sender, DownUpEventArgs e)
        {
            if (lock_down)
                return;

            // The animation shrinks the button to 0.8 in 90 ms, overshoots to 1.1 in 105 ms and
            // settles at 1 in 95 ms, about 290 ms in all. Each ScaleTo is awaited so that each
            // step starts after the previous one ends.
            Device.BeginInvokeOnMainThread(async () =>
            {

                lock_down = true;

                try
                {
                    await this.ScaleTo(0.8, 90);
                    await this.ScaleTo(1.1, 105);

                    await this.ScaleTo(1, 95);
                }
                catch (Exception ex)
                {
                }

                // Reached even when the animation throws, since the catch above swallows the
                // exception; without that, lock_down would stay true and every later down would be
                // ignored.
                lock_down = false;
            });
        }

        private void OnImageErrors(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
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
