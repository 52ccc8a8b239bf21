/*
 * Drives a form field that shows one chosen string over a gradient underline and lets the user
 * pick it from the platform's native list picker. A tap on the touch box rebuilds a hidden Picker
 * from Items and focuses it. The picker's index change writes SelectedValue, and the
 * property-change switch turns that into the shown text and the HasSelection flag.
 * UpdateBottomPlaceholder is the one place that recolours the value label and sets the caption's
 * text and visibility, and each state-changing path calls it last. Most other bindable properties
 * only forward their value to one of the XAML labels when it changes.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Windows.Input;
using System.Collections;
using NorvoNia.Touch;
using Grid = Xamarin.Forms.Grid;
using Picker = Xamarin.Forms.Picker;
using NorvoNia.Forms.Common.ResX;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FramedSelector : Grid
    {
        /// <summary>
        /// Each string matches the name passed to BindableProperty.Create below, because
        /// OnPropertyChanged switches on these constants to decide which label to update.
        /// </summary>
        private const string nameItems = "Items";
        private const string nameSelectedValue = "SelectedValue";
        private const string namePlaceholderSmallTextSize = "PlaceholderSmallTextSize";
        private const string nameRequired = "Required";
        private const string namePlaceholderColor = "PlaceholderColor";
        private const string namePlaceholderTextSize = "PlaceholderTextSize";
        private const string nameNativePlaceholderText = "NativePlaceholderText";
        private const string nameprop1 = "prop1";
        private const string nameTextSize = "TextSize";
        private const string nameText = "Text";
        private const string namePlaceholderText = "PlaceholderText";
        private const string nameReadOnly = "ReadOnly";
        private const string nameFadeUnfocused = "FadeUnfocused";
        private const string namePlaceholderActiveColor = "PlaceholderActiveColor";
        private const string nameHideNativePlaceholder = "HideNativePlaceholder";

        public FramedSelector()
        {
            InitializeComponent();

            // Placeholder is still null here, and any failure is ignored; UpdateBottomPlaceholder
            // at the end of the constructor sets the caption text and colour again, so these
            // values only hold until then.
            try
            {
                cPlaceholder.Text = Placeholder;
                cPlaceholder.TextColor = PlaceholderColor;
            }
            catch
            { }
            if (Device.RuntimePlatform == "iOS")
            {
                cGradientLine.HeightRequest = 0.5d;
                cPlaceholder.TranslationY = 0d;
            }

            else
            {
                cGradientLine.HeightRequest = 0.8d;
                cPlaceholder.TranslationY = 0.5d;
            }
            // With no selection and Required false by default, this leaves the caption visible
            // showing PlaceholderText and the value label in the placeholder colour.
            UpdateBottomPlaceholder();
        }

        #region ItemsSource

        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameItems, typeof(IList<string>), typeof(UnderlinedSelector), null, BindingMode.OneWay);

        public IList<string> Items
        {
            get { return (IList<string>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Raised after every picker index change, with the picker as sender and its new index,
        /// which may be -1; it fires even when SelectedValue did not change.
        /// </summary>
        public event EventHandler<int> OnSelected;

        /// <summary>
        /// Builds a fresh Picker on every call so the list reflects the current Items. The previous
        /// picker's handler is detached first, so an old instance can no longer write
        /// SelectedValue. Items must be non-null or the foreach throws, and the new picker starts
        /// at index -1, so it does not preselect the current value.
        /// </summary>
        protected void InitPicker()
        {
            if (MainPicker != null)
            {
                MainPicker.SelectedIndexChanged -= OnIndexChanged_Picker;
                PickerContainer.Content = null;
            }
            MainPicker = new Picker();
            MainPicker.SelectedIndexChanged += OnIndexChanged_Picker;
            foreach (var item in Items)
            {
                MainPicker.Items.Add(item);
            }
            // The container is one unit tall and fully transparent, so the picker itself is never
            // seen; it only opens the native list when focused.
            PickerContainer.Content = MainPicker;
        }

        #endregion

        #region ItemsSelected

        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(nameSelectedValue, typeof(string), typeof(UnderlinedSelector), String.Empty, BindingMode.OneWay);

        public string SelectedValue
        {
            get { return (string)GetValue(SelectedValueProperty); }
            set {
                SetValue(SelectedValueProperty, value);
            }
        }

        /// <summary>
        /// Maps the picker index back into Items. An index of -1 or past the end throws and is
        /// swallowed, leaving SelectedValue as it was. For example, index 2 of ["A","B","C"] sets
        /// SelectedValue to "C", which reaches OnPropertyChanged and updates the label.
        /// </summary>
        private void OnIndexChanged_Picker(object sender, EventArgs e)
        {
            try
            {
                string value = Items[MainPicker.SelectedIndex];
                SelectedValue = value;
            }
            catch (Exception)
            {

                
            }
            // Called directly because SetValue raises no change when the same value is picked
            // again, so the refresh would otherwise be skipped.
            UpdateBottomPlaceholder();
            OnSelected?.Invoke(sender, MainPicker.SelectedIndex);
        }

        private Picker MainPicker { get; set; }

        /// <summary>
        /// Posts the work to the main thread, where the picker is built and then focused; focusing
        /// the new picker is what opens the native selection list.
        /// </summary>
        private void OnTapped_Selector(object sender, TapEventArgs tapEventArgs)
        {
            Device.BeginInvokeOnMainThread(() => {
                InitPicker();
                MainPicker.Focus();
            });

        }
        #endregion

        #region PlaceholderSmallTextSize

        /// <summary>
        /// Setting the default of 10.0 raises no change, so the caption keeps its XAML font size
        /// until this property is assigned.
        /// </summary>
        public static readonly BindableProperty PlaceholderSmallTextSizeProperty = BindableProperty.Create(namePlaceholderSmallTextSize, typeof(double), typeof(UnderlinedSelector), 10.0, BindingMode.OneWay);

        public double PlaceholderSmallTextSize
        {
            get { return (double)GetValue(PlaceholderSmallTextSizeProperty); }
            set { SetValue(PlaceholderSmallTextSizeProperty, value); }
        }

        #endregion
        #region Required

        public static readonly BindableProperty RequiredProperty = BindableProperty.Create(nameRequired, typeof(bool), typeof(UnderlinedSelector), false, BindingMode.OneWay);

        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        #endregion
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameSelectedValue:
                    
                    // A null or empty value clears HasSelection but leaves cEntry's old text in
                    // place; UpdateBottomPlaceholder then shows that text in the placeholder
                    // colour.
                    if(!String.IsNullOrEmpty(SelectedValue))
                    {
                        cEntry.Text = SelectedValue;
                        HasSelection = true;
                    }
                    else
                    {
                        HasSelection = false;
                    }
                    UpdateBottomPlaceholder();
                    break;
                
                case namePlaceholderSmallTextSize:
                    cPlaceholder.FontSize = PlaceholderSmallTextSize;
                    break;
                
                case namePlaceholderText:
                    // This replaces whatever the value label shows, even while a selection exists.
                    cEntry.Text =  PlaceholderText;
                    UpdateBottomPlaceholder();
                    break;
                
                case nameText:
                case nameRequired:
                    UpdateBottomPlaceholder();
                    break;

                case nameReadOnly:
                    // InputTransparent lets taps pass through the label. The fade applies only if
                    // FadeUnfocused is already true when ReadOnly changes, since FadeUnfocused has
                    // no case of its own here.
                    cEntry.InputTransparent = ReadOnly;
                    if (FadeUnfocused)
                        cEntry.Opacity = ReadOnly ? 0.50 : 1;
                    break;

                case nameTextSize:
                    cEntry.FontSize = TextSize;
                    break;

                case namePlaceholderActiveColor:
                    UpdateBottomPlaceholder();
                    break;
                case nameHideNativePlaceholder:
                    // Placeholder is a plain property, so nothing is notified of this assignment.
                    Placeholder = HideNativePlaceholder ? NativePlaceholderText : PlaceholderText;
                    UpdateBottomPlaceholder();
                    break;
                case nameNativePlaceholderText:
                    if (HideNativePlaceholder)
                        Placeholder = NativePlaceholderText;
                    break;
            }
        }

        #region PlaceholderColor

        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(namePlaceholderColor, typeof(Color), typeof(NorvoNia.Forms.Controls.Input.EntryCentered), Color.Gray, BindingMode.OneWay);

        public Color PlaceholderColor
        {
            get { return (Color)GetValue(PlaceholderColorProperty); }
            set { SetValue(PlaceholderColorProperty, value); }
        }

        #endregion
        #region PlaceholderTextSize

        public static readonly BindableProperty PlaceholderTextSizeProperty = BindableProperty.Create(namePlaceholderTextSize, typeof(double), typeof(UnderlinedEntry), FontSizes.Medium, BindingMode.OneWay);

        public double PlaceholderTextSize
        {
            get { return (double)GetValue(PlaceholderTextSizeProperty); }
            set { SetValue(PlaceholderTextSizeProperty, value); }
        }

        #endregion
        #region NativePlaceholderText

        public static readonly BindableProperty NativePlaceholderTextProperty = BindableProperty.Create(nameNativePlaceholderText, typeof(string), typeof(UnderlinedEntry), "", BindingMode.OneWay);

        public string NativePlaceholderText
        {
            get { return (string)GetValue(NativePlaceholderTextProperty); }
            set { SetValue(NativePlaceholderTextProperty, value); }
        }

        #endregion
        /// <summary>
        /// Only the value label's requested height changes; the underline and caption keep their
        /// own sizes.
        /// </summary>
        public void AjustEntryHeight(double height)
        {
            cEntry.HeightRequest = height;
        }

        #region prop1

        public static readonly BindableProperty prop1Property = BindableProperty.Create(nameprop1, typeof(double), typeof(UnderlinedSelector), 1.0, BindingMode.OneWay);

        public double prop1
        {
            get { return (double)GetValue(prop1Property); }
            set { SetValue(prop1Property, value); }
        }

        #endregion
        #region TextSize

        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameTextSize, typeof(double), typeof(UnderlinedSelector), FontSizes.Medium, BindingMode.OneWay);

        public double TextSize
        {
            get { return (double)GetValue(TextSizeProperty); }
            set { SetValue(TextSizeProperty, value); }
        }

        #endregion
        #region Text

        public new static readonly BindableProperty TextProperty = BindableProperty.Create(nameText, typeof(string), typeof(UnderlinedSelector), String.Empty, BindingMode.OneWay);

        public new string Text
        {
            // Reads the label rather than the bindable property, so it returns whatever was last
            // written there, including a selected value or PlaceholderText.
            get { return cEntry.Text; }
            set
            {
                cEntry.Text = value;
                // SetValue reaches OnPropertyChanged with "Text" only when the value differs,
                // which refreshes the caption.
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Not bindable and raises no notification; the HideNativePlaceholder and
        /// NativePlaceholderText cases choose its value.
        /// </summary>
        public string Placeholder { get;  set; }



        #endregion
        #region PlaceholderText

        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(namePlaceholderText, typeof(string), typeof(UnderlinedSelector), String.Empty, BindingMode.OneWay);

        public string PlaceholderText
        {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }

        #endregion
        #region ReadOnly

        public static readonly BindableProperty ReadOnlyProperty = BindableProperty.Create(nameReadOnly, typeof(bool), typeof(UnderlinedSelector), false, BindingMode.OneWay);

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        #endregion
        #region FadeUnfocused

        public static readonly BindableProperty FadeUnfocusedProperty = BindableProperty.Create(nameFadeUnfocused, typeof(bool), typeof(UnderlinedSelector), false, BindingMode.OneWay);

        public bool FadeUnfocused
        {
            get { return (bool)GetValue(FadeUnfocusedProperty); }
            set { SetValue(FadeUnfocusedProperty, value); }
        }

        #endregion
        #region PlaceholderActiveColor

        public static readonly BindableProperty PlaceholderActiveColorProperty = BindableProperty.Create(namePlaceholderActiveColor, typeof(Color), typeof(UnderlinedSelector), TextColors.PlaceholderActive, BindingMode.OneWay);

        public Color PlaceholderActiveColor
        {
            get { return (Color)GetValue(PlaceholderActiveColorProperty); }
            set { SetValue(PlaceholderActiveColorProperty, value); }
        }

        #endregion

        public bool IsFocused { get; private set; }

        public event EventHandler UnfocusedEvent;

        public event EventHandler FocusedEvent;

        public event EventHandler EditingEvent;

        #region HideNativePlaceholder

        public static readonly BindableProperty HideNativePlaceholderProperty = BindableProperty.Create(nameHideNativePlaceholder, typeof(bool), typeof(UnderlinedEntry), false, BindingMode.OneWay);

        public bool HideNativePlaceholder
        {
            get { return (bool)GetValue(HideNativePlaceholderProperty); }
            set { SetValue(HideNativePlaceholderProperty, value); }
        }

        #endregion

        /// <summary>
        /// Written only by the SelectedValue case in OnPropertyChanged, so it is true exactly while
        /// SelectedValue is non-empty.
        /// </summary>
        protected bool HasSelection { get; set; }

        /// <summary>
        /// Recomputes the value label's colour and the caption's text and visibility from
        /// HasSelection, Required and HideNativePlaceholder; the caption colour is reset to
        /// TextColors.Placeholder on every call.
        /// </summary>
        protected void UpdateBottomPlaceholder()
        {
            cPlaceholder.TextColor = TextColors.Placeholder;
            if (HasSelection)
                cEntry.TextColor = TextColors.Entry;
            else
                cEntry.TextColor = TextColors.Placeholder;

            // With nothing chosen and Required true, the caption shows the localized required
            // notice; in every other case it shows PlaceholderText.
            if (!HasSelection && Required)
                cPlaceholder.Text = ResStrings.Required;
            else
                cPlaceholder.Text = PlaceholderText;
            // Example: a selection with Required false and HideNativePlaceholder false hides the
            // caption, while the same selection with Required true keeps it visible showing
            // PlaceholderText. Without a selection, or with HideNativePlaceholder true, the
            // caption is always shown.
            if (HasSelection && !HideNativePlaceholder)
            {
                if (Required)
                {
                    cPlaceholder.IsVisible = true;
                }
                else
                {
                    cPlaceholder.IsVisible = false;
                }
            }
            else
                cPlaceholder.IsVisible = true;
        }
    }
}
