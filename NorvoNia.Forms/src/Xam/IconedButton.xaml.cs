/*
 * A XAML-backed Frame that works as a button showing a font icon, a text label and optional left
 * and right accessory images. Its settings live in bindable properties, and OnPropertyChanged
 * routes each change by property name to the matching child control. The icon goes to whichever of
 * two icon labels ImagePosition selects, and changing ImagePosition replays the icon and size
 * settings onto that label. Enabled toggles InputTransparent and swaps in gray colors, restoring
 * colors saved in two backup fields when re-enabled. Taps raise Tapped unless input is
 * transparent, and presses play a short scale animation guarded by a flag.
 */
using System;
using System.Runtime.CompilerServices;
using NorvoNia.Touch;
using Frame = Xamarin.Forms.Frame;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconedButton : Frame
    {
        /// <summary>
        /// Last TextColor set while Enabled was true; the Enabled branch restores it on re-enable.
        /// A TextColor set while disabled reaches the label but not this field, so re-enabling
        /// brings back the earlier color.
        /// </summary>
        private Color BackupColor;
        /// <summary>
        /// Last BackgroundColor set while Enabled was true, restored on re-enable. The DarkGray
        /// applied on disable is not captured because Enabled is already false when that change
        /// arrives.
        /// </summary>
        private Color BackupBackColor;
        
        /// <summary>
        /// Defaults here never reach the child controls by themselves, because OnPropertyChanged
        /// only runs when a value changes. A property left at its default leaves the child with
        /// whatever the XAML gave it.
        /// </summary>
        public static readonly BindableProperty IconMarginProperty =BindableProperty.Create("IconMargin", typeof(Thickness), typeof(IconedButton), new Thickness(0));
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create("IconColor", typeof(Color), typeof(IconedButton), Color.Transparent);
        public static readonly BindableProperty ImageAspectProperty = BindableProperty.Create("ImageAspect", typeof(Aspect), typeof(IconedButton), Aspect.Fill);
        public static readonly BindableProperty ImageMarginProperty = BindableProperty.Create("ImageMargin", typeof(Thickness), typeof(IconedButton), new Thickness(0));
        public static readonly BindableProperty UppercaseProperty = BindableProperty.Create("Uppercase", typeof(bool), typeof(IconedButton), false);
        public static readonly BindableProperty ImagePositionProperty = BindableProperty.Create("ImagePosition", typeof(LayoutPosition), typeof(IconedButton), LayoutPosition.Left);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create("HorizontalTextAlignment", typeof(TextAlignment), typeof(IconedButton), TextAlignment.Start);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create("Spacing", typeof(double), typeof(IconedButton), (double)8);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(IconedButton), FontAttributes.None);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(IconedButton), (double)1);
        public static readonly BindableProperty IconNameProperty = BindableProperty.Create("IconName", typeof(string), typeof(IconedButton), string.Empty);
        public static readonly BindableProperty EnabledProperty = BindableProperty.Create("Enabled", typeof(bool), typeof(IconedButton), true);
        public static readonly BindableProperty IconFontSizeProperty = BindableProperty.Create("IconFontSize", typeof(double), typeof(IconedButton), (double)1);
        public static readonly BindableProperty IconFontProperty = BindableProperty.Create("IconFont", typeof(string), typeof(IconedButton), string.Empty);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create("FontFamily", typeof(string), typeof(IconedButton), string.Empty);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(IconedButton), Color.Black);
        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create("FormattedText", typeof(string), typeof(IconedButton), string.Empty);
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(IconedButton), string.Empty);
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource", typeof(ImageSource), typeof(IconedButton));
        public static readonly BindableProperty FxSourceProperty = BindableProperty.Create("FxSource", typeof(ImageSource), typeof(IconedButton));
        public static readonly BindableProperty LeftAccessorySourceProperty = BindableProperty.Create("LeftAccessorySource", typeof(ImageSource), typeof(IconedButton));
        public static readonly BindableProperty RightAccessorySourceProperty = BindableProperty.Create("RightAccessorySource", typeof(ImageSource), typeof(IconedButton));
        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create("ImageHeightRequest", typeof(double), typeof(IconedButton), (double)24);
        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create("ImageWidthRequest", typeof(double), typeof(IconedButton), (double)24);

        /// <summary>
        /// OnPropertyChanged matches these strings against the name it receives, so each must equal
        /// the name passed to BindableProperty.Create above. Renaming one side alone silently stops
        /// that property from being forwarded.
        /// </summary>
        const string nameIconMargin = "IconMargin";
        const string nameIconColor = "IconColor";
        const string nameImageAspect = "ImageAspect";
        const string nameImageMargin = "ImageMargin";
        const string nameUppercase = "Uppercase";
        const string nameImagePosition = "ImagePosition";
        const string nameHorizontalTextAlignment = "HorizontalTextAlignment";
        const string nameSpacing = "Spacing";
        const string nameFontAttributes = "FontAttributes";
        const string nameFontSize = "FontSize";
        const string nameIconName = "IconName";
        const string nameEnabled = "Enabled";
        const string nameIconFontSize = "IconFontSize";
        const string nameIconFont = "IconFont";
        const string nameFontFamily = "FontFamily";
        const string nameTextColor = "TextColor";
        const string nameFormattedText = "FormattedText";
        const string nameText = "Text";
        const string nameImageSource = "ImageSource";
        const string nameFxSource = "FxSource";
        const string nameLeftAccessorySource = "LeftAccessorySource";
        const string nameRightAccessorySource = "RightAccessorySource";
        const string nameImageHeightRequest = "ImageHeightRequest";
        const string nameImageWidthRequest = "ImageWidthRequest";
        

        public IconedButton()
        {
            // InitializeComponent must run before the two assignments below, because they trigger
            // OnPropertyChanged, which writes to the named children it creates.
            InitializeComponent();
            // These values differ from the registered defaults of 1, so setting them fires a
            // change and pushes 12 to the label and 24 to the icon label.
            FontSize = 12;
            IconFontSize = 24;

            //iOS fix
            if (Device.RuntimePlatform == Device.iOS)
            {  
                ControlLabel.TranslationY = 1;
            }
        }
        
        /// <summary>
        /// Raised by OnTapped_Frame with the sender and arguments it received, not with this button
        /// as sender.
        /// </summary>
        public event EventHandler Tapped;

        void OnTapped_Frame(object sender, EventArgs e)
        {
            // InputTransparent is true whenever Enabled is false, so a disabled button never
            // raises Tapped.
            if (InputTransparent)
                return;
            Tapped?.Invoke(sender, e);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Calling the base first keeps PropertyChanged notifications going to bindings and
            // listeners. This also happens for the names this method passes to itself in the
            // ImagePosition and Uppercase branches.
            base.OnPropertyChanged(propertyName);

            // The base Frame can report property changes before InitializeComponent has created
            // the named children, so the icon label field may still be null. The early return then
            // skips every branch, including the ones that touch only ControlLabel.
            var imageControlLocal = GetImageControl();
            if (imageControlLocal == null)
                return;

            if (propertyName == nameEnabled)
            {
                // Disabling makes the whole frame ignore input and sets gray colors. Those
                // assignments re-enter this method, and because Enabled is false the backup fields
                // stay untouched. For example, TextColor Red, then Enabled false, shows Gray; then
                // Enabled true restores Red.
                InputTransparent = !Enabled;
                if (Enabled == false)
                {
                    TextColor = Color.Gray;
                    BackgroundColor = Color.DarkGray;
                }
                else
                {
                    TextColor = BackupColor;
                    BackgroundColor = BackupBackColor;
                }
            }
            else if (propertyName == nameIconName)
            {
                try
                {
                    // The icon label is only made visible once an icon name arrives. The
                    // ImagePosition branch relies on this to show the newly selected label.
                    imageControlLocal.IconName = IconName;
                    imageControlLocal.IsVisible = true;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameIconFontSize)
            {
                // The default IconName is an empty string, not null, so this guard only skips when
                // IconName was explicitly set to null.
                if (IconName == null) return;
                try
                {
                    imageControlLocal.FontSize = IconFontSize;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameIconMargin)
            {
                try
                {
                    imageControlLocal.Margin = IconMargin;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameIconColor)
            {
                if (IconName == null)
                    return;
                try
                {
                    imageControlLocal.TextColor = IconColor;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameIconFont)
            {
                if (IconName == null)
                    return;
                try
                {
                    imageControlLocal.Font = IconFont;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameText)
            {
                // The Text getter applies Uppercase, so the label receives the transformed string,
                // not the stored one.
                ControlLabel.Text = Text;
            }
            else if (propertyName == nameFormattedText)
            {
                ControlLabel.FormattedText = FormattedText;
            }
            else if (propertyName == nameTextColor)
            {
                // Only an enabled button records the color as the one to restore later. See the
                // Enabled branch.
                if (Enabled == true)
                    BackupColor = TextColor;
                ControlLabel.TextColor = TextColor;
            }
            else if (propertyName == nameFontAttributes)
            {
                ControlLabel.FontAttributes = FontAttributes;
            }
            else if (propertyName == nameFontFamily)
            {
                ControlLabel.FontFamily = FontFamily;
            }
            else if (propertyName == nameFontSize)
            {
                ControlLabel.FontSize = FontSize;
            }
            else if (propertyName == nameHorizontalTextAlignment)
            {
                ControlLabel.HorizontalTextAlignment = HorizontalTextAlignment;
            }
            else if (propertyName == nameLeftAccessorySource)
            {
                // A null source returns without clearing or hiding the accessory, so an image
                // shown earlier stays on screen.
                if (LeftAccessorySource == null)
                    return;
                try
                {
                    ControlImageLeftAccessory.Source = LeftAccessorySource;
                    ControlImageLeftAccessory.IsVisible = true;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameRightAccessorySource)
            {
                if (RightAccessorySource == null)
                    return;
                try
                {
                    ControlImageRightAccessory.Source = RightAccessorySource;
                    ControlImageRightAccessory.IsVisible = true;
                }
                catch
                {
                    // ignored
                }
            }
            else if (propertyName == nameImageHeightRequest)
            {
                // Height also sets the icon's minimum height, while the width branch below sets
                // only WidthRequest. Both accessories follow the same size as the icon.
                imageControlLocal.HeightRequest = ImageHeightRequest;
                imageControlLocal.MinimumHeightRequest = ImageHeightRequest;
                ControlImageLeftAccessory.HeightRequest = ImageHeightRequest;
                ControlImageRightAccessory.HeightRequest = ImageHeightRequest;
            }
            else if (propertyName == nameImageWidthRequest)
            {
                imageControlLocal.WidthRequest = ImageWidthRequest;
                ControlImageLeftAccessory.WidthRequest = ImageWidthRequest;
                ControlImageRightAccessory.WidthRequest = ImageWidthRequest;
            }
            else if (propertyName == nameSpacing)
            {
                // One value drives both the column spacing of ControlLayout and the spacing of
                // stackCenter.
                ControlLayout.ColumnSpacing = Spacing;
                stackCenter.Spacing = Spacing;
            }
            else if (propertyName == nameImageMargin)
            {
                // Unlike the icon settings, the margin is applied to both icon labels regardless
                // of ImagePosition.
                ControlImageLeft.Margin = ImageMargin;
                ControlImageRight.Margin = ImageMargin;
            }
            else if (propertyName == nameImagePosition)
            {
                // Only the unused side is hidden. The chosen side becomes visible through the
                // replayed IconName branch below, which sets IsVisible on the label
                // GetImageControl now returns.
                if (ImagePosition == LayoutPosition.Left)
                    ControlImageRight.IsVisible = false;
                else if (ImagePosition == LayoutPosition.Right)
                    ControlImageLeft.IsVisible = false;

                // Earlier icon changes went only to the previously selected label, so these calls
                // resend the current values to the newly selected one. Changing ImageMargin or
                // Spacing is not needed here because those apply to both sides.
                OnPropertyChanged(nameIconFontSize);
                OnPropertyChanged(nameIconName);
                OnPropertyChanged(nameIconColor);
                OnPropertyChanged(nameIconFont);
                OnPropertyChanged(nameIconMargin);
                OnPropertyChanged(nameImageHeightRequest);
                OnPropertyChanged(nameImageWidthRequest);
            }
            else if (propertyName == nameUppercase)
            {
                // Reruns the Text branch so the label picks up the getter's upper- or mixed-case
                // result, for example "Save" becoming "SAVE".
                OnPropertyChanged(nameText);
            }
            else if (propertyName == nameof(BackgroundColor))
            {
                //Backup current buton color when it's enabled
                if (Enabled == true)
                    BackupBackColor = BackgroundColor;
            }
        }
        public Thickness IconMargin
        {
            get => (Thickness)GetValue(IconMarginProperty);
            set => SetValue(IconMarginProperty, value);
        }

        /// <summary>
        /// Picks one of the two icon label fields from ImagePosition, so any value other than Left
        /// yields the right one. The caller declares its local with var, so it holds a copy of the
        /// reference, not a ref to the field.
        /// </summary>
        ref FontIconLabel GetImageControl()
        {
            if (ImagePosition == LayoutPosition.Left)
                return ref ControlImageLeft;
            return ref ControlImageRight;
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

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
            get => (bool)GetValue(UppercaseProperty);
            set => SetValue(UppercaseProperty, value);
        }

        /// <summary>
        /// Setting this hides the opposite icon label and moves all icon settings to the chosen
        /// one. See the ImagePosition branch.
        /// </summary>
        public LayoutPosition ImagePosition
        {
            get=> (LayoutPosition) GetValue(ImagePositionProperty);
            set => SetValue(ImagePositionProperty, value);
            
        }

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }

        public double Spacing
        {
            get=> (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }
        public Xamarin.Forms.FontAttributes FontAttributes
        {
            get=> (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }
        public double FontSize
        {
            get=> (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
        /// <summary>
        /// Changing this shows the selected icon label. The icon color, font and font size branches
        /// skip their work while this is null.
        /// </summary>
        public string IconName
        {
            get=> (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }

        /// <summary>
        /// Kept separate from the inherited IsEnabled; it drives InputTransparent and the gray
        /// colors instead.
        /// </summary>
        public bool Enabled {
            get => (bool)GetValue(EnabledProperty);
            set => SetValue(EnabledProperty, value);
        }
        public double IconFontSize {
            get=> (double)GetValue(IconFontSizeProperty);
            set => SetValue(IconFontSizeProperty, value);
        }
        public string IconFont
        {
            get=> (string)GetValue(IconFontProperty);
            set => SetValue(IconFontProperty, value);
        }
        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }
        public Color TextColor {
            get =>(Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string FormattedText
        {
            get => (string)GetValue(FormattedTextProperty);
            set => SetValue(FormattedTextProperty, value);
        }
        /// <summary>
        /// When Uppercase is true, the getter returns the stored string upper-cased with the
        /// current culture and leaves null as null. The stored value itself keeps its original
        /// case.
        /// </summary>
        public string Text
        {
            get
            {
                if (Uppercase)
                    return ((string) GetValue(TextProperty))?.ToUpper();
                return (string)GetValue(TextProperty);
            }
            set => SetValue(TextProperty, value);
        }
        public ImageSource ImageSource
        {
            get=> (ImageSource)GetValue(ImageSourceProperty);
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
        /// <summary>
        /// True while the press animation runs. NiftyImageButton_OnDown returns early while it is
        /// set, so presses during the animation do not restart it.
        /// </summary>
        private bool lock_down { get; set; }
        void NiftyImageButton_OnDown(object sender, DownUpEventArgs e)
        {
            if (lock_down == true)
                return;
            if (InputTransparent)
                return;
            // The animation runs on the main thread. The flag is set inside the dispatched action,
            // not before the dispatch.
            Device.BeginInvokeOnMainThread(async () =>
            {
                lock_down = true;

                try
                {
                    // Three sequential scale steps: shrink to 0.95 over 90 ms, overshoot to 1.05
                    // over 105 ms, settle at 1.00 over 95 ms, which is about 290 ms in total.
                    await this.ScaleTo(0.95, 90);
                    await this.ScaleTo(1.05, 105);
                    await this.ScaleTo(1.00, 95);
                }

                catch (Exception)
                {
                    // ignored
                }

                // Exceptions from the animation are swallowed above, so this reset always runs and
                // later presses can animate again.
                lock_down = false;
            });

        }

        void OnImageErrors(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
        }

        void ImgBack_OnError(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
        }

        void ImgBack_OnSuccess(object sender, FFImageLoading.Forms.CachedImageEvents.SuccessEventArgs e)
        {
        }

        public void Refresh()
        {

        }

        /// <summary>
        /// Selects which icon label shows the icon. GetImageControl and the ImagePosition branch in
        /// OnPropertyChanged read it.
        /// </summary>
        public enum LayoutPosition
        {
            Left,
            Right
        }
    }
}
