/*
 * Shows one string chosen from Items in the label cEntry, above a gradient line, with a small
 * caption cPlaceholder below it. A tap on the touch BoxView builds a new Picker inside an
 * invisible container and focuses it, so only the platform's picker dialog appears. The chosen
 * index is turned back into a string and written to SelectedValue. That change reaches
 * OnPropertyChanged, which sets HasSelection and the label text. UpdateBottomPlaceholder then
 * works out the caption's text, visibility and colours from HasSelection, Required and
 * HideNativePlaceholder.
 */
using NorvoNia.Forms.Common;
using NorvoNia.Touch;
using Grid = Xamarin.Forms.Grid;
using Picker = Xamarin.Forms.Picker;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnderlinedSelector : Grid
    {
        /// <summary>
        /// Items defaults to null and InitPicker enumerates it without a check, so it must be set
        /// before the first tap.
        /// </summary>
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameItems, typeof(IList<string>), typeof(UnderlinedSelector), default, BindingMode.TwoWay);
        public IList<string> Items
        {
            get => (IList<string>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }
        /// <summary>
        /// These name constants serve both as BindableProperty names and as case labels in
        /// OnPropertyChanged, so nameof keeps the two matched.
        /// </summary>
        const string nameItems = nameof(Items);

        /// <summary>
        /// Raised after every picker index change, with the picker as sender and its index. It is
        /// raised even when the lookup in Items failed.
        /// </summary>
        public event EventHandler<int> OnSelected;
        /// <summary>
        /// Detaching the old handler and emptying the container before building a new picker stops
        /// repeated taps from stacking handlers. It also keeps more than one picker from being
        /// hosted at once.
        /// </summary>
        protected void InitPicker()
        {
            if (MainPicker != null)
            {
                MainPicker.SelectedIndexChanged -= OnIndexChanged_Picker;
                PickerContainer.Content = null;
            }

            // A fresh picker starts with nothing selected, so picking the item already shown still
            // counts as a change and fires the event.
            MainPicker = new Picker();
            MainPicker.SelectedIndexChanged += OnIndexChanged_Picker;

            // Items is copied at tap time, so edits to the list show up on the next tap.
            foreach (var item in Items)
            {
                MainPicker.Items.Add(item);
            }
            // PickerContainer is transparent and one unit high in the XAML, so the picker is never
            // visible itself.
            PickerContainer.Content = MainPicker;
        }

        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(nameSelectedValue, typeof(string), typeof(UnderlinedSelector), string.Empty, BindingMode.TwoWay);
        public string SelectedValue
        {
            get => (string)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }
        const string nameSelectedValue = nameof(SelectedValue);

        /// <summary>
        /// Maps the picker index back into Items. If the lookup throws, for example for index -1,
        /// SelectedValue keeps its old value.
        /// </summary>
        private void OnIndexChanged_Picker(object sender, EventArgs e)
        {
            try
            {
                // Example: with Items ["A","B","C"] and index 1, SelectedValue becomes "B".
                // OnPropertyChanged then puts "B" in cEntry and sets HasSelection to true.
                var selectedvalue = Items[MainPicker.SelectedIndex];
                SelectedValue = selectedvalue; // Set selected value here. Selected index is already set due to bindable property SelectedIndex
            }
            catch (Exception)
            {
                // Suppress
            }
            // Setting SelectedValue to the value it already holds raises no property change, so
            // this call makes sure the caption is refreshed in that case too.
            UpdateBottomPlaceholder();
            OnSelected?.Invoke(sender, MainPicker.SelectedIndex);
        }

        /// <summary>
        /// Null until the first tap, and replaced with a new picker on every tap.
        /// </summary>
        private Picker MainPicker { get; set; }

        /// <summary>
        /// Runs on the main thread because it creates and focuses a view. InitPicker has to finish
        /// first so that Focus reaches the new picker, which opens its dialog.
        /// </summary>
        private void OnTapped_Selector(object sender, TapEventArgs tapEventArgs)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                InitPicker();
                MainPicker.Focus();
            });
        }

        /// <summary>
        /// Applied to the caption only when it changes. Until then the caption keeps the size set
        /// in the XAML, not this default of 10.
        /// </summary>
        public static readonly BindableProperty PlaceholderSmallTextSizeProperty = BindableProperty.Create(namePlaceholderSmallTextSize, typeof(double), typeof(UnderlinedSelector), 10.0, BindingMode.TwoWay);
        public double PlaceholderSmallTextSize
        {
            get => (double)GetValue(PlaceholderSmallTextSizeProperty);
            set => SetValue(PlaceholderSmallTextSizeProperty, value);
        }
        const string namePlaceholderSmallTextSize = nameof(PlaceholderSmallTextSize);

        /// <summary>
        /// When true and nothing is chosen, the caption shows the localized "Required" string. It
        /// also keeps the caption visible after a choice is made.
        /// </summary>
        public static readonly BindableProperty RequiredProperty = BindableProperty.Create(nameRequired, typeof(bool), typeof(UnderlinedSelector), false, BindingMode.TwoWay);
        public bool Required
        {
            get => (bool)GetValue(RequiredProperty);
            set => SetValue(RequiredProperty, value);
        }
        const string nameRequired = nameof(Required);

        /// <summary>
        /// Runs for every property change on this Grid, including inherited ones. Names that match
        /// no case are ignored.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameSelectedValue:
                    // A null or empty value only clears HasSelection. cEntry keeps its last text,
                    // which then takes the placeholder colour.
                    if (!string.IsNullOrEmpty(SelectedValue))
                    {
                        cEntry.Text = SelectedValue;
                        HasSelection = true;
                    }
                    else
                        HasSelection = false;
                    UpdateBottomPlaceholder();
                    break;
                case namePlaceholderSmallTextSize:
                    cPlaceholder.FontSize = PlaceholderSmallTextSize;
                    break;
                // Replaces the label text even when a selection is being shown.
                case namePlaceholderText:
                    cEntry.Text = PlaceholderText;
                    UpdateBottomPlaceholder();
                    break;
                case nameText:
                case nameRequired:
                    UpdateBottomPlaceholder();
                    break;
                // Opacity is touched only while FadeUnfocused is true. Changing FadeUnfocused on
                // its own has no case here, so it takes effect at the next ReadOnly change.
                case nameReadOnly:
                    cEntry.InputTransparent = ReadOnly;
                    if (FadeUnfocused)
                    {
                        if (ReadOnly)
                        {
                            cEntry.Opacity = 0.5;
                        }
                        else
                        {
                            cEntry.Opacity = 1.0;
                        }
                    }
                    break;
                case nameTextSize:
                    cEntry.FontSize = TextSize;
                    break;
                case namePlaceholderActiveColor:
                    UpdateBottomPlaceholder();
                    break;
                // Picks which text goes into the plain Placeholder property. That property raises
                // no change, so the caption has to be refreshed here by hand.
                case nameHideNativePlaceholder:
                    if (HideNativePlaceholder)
                    {
                        Placeholder = this.NativePlaceholderText;
                    }
                    else
                    {
                        Placeholder = this.PlaceholderText;
                    }
                    UpdateBottomPlaceholder();
                    break;
                // Copied only while HideNativePlaceholder is true; otherwise Placeholder keeps
                // PlaceholderText.
                case nameNativePlaceholderText:
                    if (HideNativePlaceholder)
                    {
                        Placeholder = this.NativePlaceholderText;
                    }
                    break;

            }
        }

        public Xamarin.Forms.Color PlaceholderColor
        {
            get => (Xamarin.Forms.Color)GetValue(PlaceholderColorProperty);
            set => SetValue(PlaceholderColorProperty, value);
        }

        public double PlaceholderTextSize
        {
            get => (double)GetValue(PlaceholderTextSizeProperty);
            set => SetValue(PlaceholderTextSizeProperty, value);
        }

        public string NativePlaceholderText
        {
            get => (string)GetValue(NativePlaceholderTextProperty);
            set => SetValue(NativePlaceholderTextProperty, value);
        }


        /// <summary>
        /// Sets the requested height of the value label only, not of the whole control.
        /// </summary>
        public void AjustEntryHeight(double height)
        {
            cEntry.HeightRequest = height;
        }

        public double prop1
        {
            get => (double)GetValue(prop1Property);
            set => SetValue(prop1Property, value);
        }

        public double TextSize
        {
            get => (double)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        /// <summary>
        /// The getter reads the label, so it returns whatever is shown: the selected value or the
        /// placeholder text. Bindings set TextProperty through SetValue and skip this setter, so
        /// then only the caption refresh in OnPropertyChanged runs.
        /// </summary>
        public string Text
        {
            get
            {
                return this.cEntry.Text;
            }
            set
            {
                this.cEntry.Text = value;
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Plain property, null until HideNativePlaceholder or NativePlaceholderText changes it.
        /// </summary>
        public string Placeholder { get; set; }

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public bool ReadOnly
        {
            get => (bool)GetValue(ReadOnlyProperty);
            set => SetValue(ReadOnlyProperty, value);
        }

        public bool FadeUnfocused
        {
            get => (bool)GetValue(FadeUnfocusedProperty);
            set => SetValue(FadeUnfocusedProperty, value);
        }

        public Xamarin.Forms.Color PlaceholderActiveColor
        {
            get => (Xamarin.Forms.Color)GetValue(PlaceholderActiveColorProperty);
            set => SetValue(PlaceholderActiveColorProperty, value);
        }

        public bool IsFocused { get; private set; }

        public UnderlinedSelector()
        {
            // Must come first, because it creates cEntry, cPlaceholder, cGradientLine and
            // PickerContainer, which the rest of the code uses.
            InitializeComponent();
            
            try
            {
                cPlaceholder.Text = Placeholder;
                cPlaceholder.TextColor = PlaceholderColor;
            }
            catch
            {
            }

            // On iOS the line is 0.5 high and the caption is not shifted. On other platforms the
            // line is 0.8 high and the caption moves down by 0.5.
            if (Device.RuntimePlatform == "iOS")
            {
                cGradientLine.HeightRequest = .5;
                cPlaceholder.TranslationY = 0d;
            }
            else
            {
                cGradientLine.HeightRequest = .8;
                cPlaceholder.TranslationY = 0.5;
            }

            // Sets the starting state: HasSelection is false, so the caption shows PlaceholderText
            // or the "Required" hint.
            UpdateBottomPlaceholder();
        }

        public event EventHandler UnfocusedEvent;
        public event EventHandler FocusedEvent;
        public event EventHandler EditingEvent;

        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(namePlaceholderColor, typeof(Color), typeof(NorvoNia.Forms.Controls.Input.EntryCentered), Color.Gray, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderTextSizeProperty = BindableProperty.Create(namePlaceholderTextSize, typeof(double), typeof(UnderlinedEntry), FontSizes.Medium, BindingMode.TwoWay);

        public bool HideNativePlaceholder
        {
            get => (bool)GetValue(HideNativePlaceholderProperty);
            set => SetValue(HideNativePlaceholderProperty, value);
        }
        public static readonly BindableProperty HideNativePlaceholderProperty = BindableProperty.Create(nameHideNativePlaceholder, typeof(bool), typeof(UnderlinedEntry), false, BindingMode.TwoWay);

        public static readonly BindableProperty NativePlaceholderTextProperty = BindableProperty.Create(nameNativePlaceholderText, typeof(string), typeof(UnderlinedEntry), "", BindingMode.TwoWay);

        public static readonly BindableProperty prop1Property = BindableProperty.Create(nameprop1, typeof(double), typeof(UnderlinedSelector), 1.0, BindingMode.TwoWay);

        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameTextSize, typeof(double), typeof(UnderlinedSelector), FontSizes.Medium, BindingMode.TwoWay);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameText, typeof(string), typeof(UnderlinedSelector), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(namePlaceholderText, typeof(string), typeof(UnderlinedSelector), string.Empty, BindingMode.TwoWay);


        public static readonly BindableProperty ReadOnlyProperty =
        BindableProperty.Create(nameReadOnly, typeof(bool), typeof(UnderlinedSelector), false, BindingMode.TwoWay);

        public static readonly BindableProperty FadeUnfocusedProperty = BindableProperty.Create(nameFadeUnfocused, typeof(bool), typeof(UnderlinedSelector), false, BindingMode.TwoWay);


        public static readonly BindableProperty PlaceholderActiveColorProperty =
            BindableProperty.Create(namePlaceholderActiveColor, typeof(Xamarin.Forms.Color), typeof(UnderlinedSelector), TextColors.PlaceholderActive, BindingMode.TwoWay);

        const string nameprop1 = nameof(prop1);
        const string nameTextSize = nameof(TextSize);
        const string nameText = nameof(Text);
        const string namePlaceholderText = nameof(PlaceholderText);
        const string nameReadOnly = nameof(ReadOnly);
        const string nameFadeUnfocused = nameof(FadeUnfocused);
        const string namePlaceholderActiveColor = nameof(PlaceholderActiveColor);
        const string namePlaceholderColor = nameof(PlaceholderColor);
        const string namePlaceholderTextSize = nameof(PlaceholderTextSize);

        const string nameNativePlaceholderText = nameof(NativePlaceholderText);
        const string nameHideNativePlaceholder = nameof(HideNativePlaceholder);

        /// <summary>
        /// Set only when SelectedValue changes, and read by UpdateBottomPlaceholder.
        /// </summary>
        protected bool HasSelection { get; set; } 

        /// <summary>
        /// Resets the caption colour on every call, overriding the PlaceholderColor applied in the
        /// constructor.
        /// </summary>
        protected void UpdateBottomPlaceholder()
        {
            cPlaceholder.TextColor = TextColors.Placeholder;
            if (HasSelection)
            {
                cEntry.TextColor = TextColors.Entry;
            }
            else
            {
                cEntry.TextColor = TextColors.Placeholder;
            }

            // Example: with nothing chosen and Required true, the caption shows the "Required"
            // string. With nothing chosen and Required false, it shows PlaceholderText.
            if (!HasSelection && this.Required)
            {
                cPlaceholder.Text = NorvoNia.Forms.Common.ResX.ResStrings.Required;
            }
            else
            {
                cPlaceholder.Text = this.PlaceholderText;
            }
            // Example: with a choice made, HideNativePlaceholder false and Required false, the
            // caption is hidden. With Required true it stays visible showing PlaceholderText. With
            // HideNativePlaceholder true the caption is always visible.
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
            {
                cPlaceholder.IsVisible = true;
            }
        }
    }
}
