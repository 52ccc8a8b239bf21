/*
 * Wraps an entry in a grid together with a small caption label (cPlaceholder), a line
 * (cGradientLine) and an optional label (cDisplay) that shows a filtered copy of the text.
 * Bindable properties hold the settings, and OnPropertyChanged pushes each change on to the named
 * child views. Focus, unfocus and edit events from cEntry update IsFocused and refresh the
 * caption, then are raised again to outside listeners. The caption's colour, text and visibility
 * are worked out in UpdateBottomPlaceholder from focus, Required, HideNativePlaceholder and
 * whether cEntry holds text.
 */
#region

using System;
using System.ComponentModel;
using NorvoNia.Forms.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnderlinedEntry : CGrid
    {
        /// <summary>
        /// These strings must equal the nameof of the matching properties, because
        /// OnPropertyChanged switches on the property name it receives.
        /// </summary>
        private const string namePlaceholderSmallTextSize = "PlaceholderSmallTextSize";
        private const string nameRequired = "Required";
        private const string nameEntryHeightRequest = "EntryHeightRequest";
        private const string nameHideNativePlaceholder = "HideNativePlaceholder";
        private const string nameNativePlaceholderText = "NativePlaceholderText";
        private const string nameprop1 = "prop1";
        private const string nameTextSize = "TextSize";
        private const string nameKeyboard = "Keyboard";
        private const string nameText = "Text";
        private const string namePlaceholderText = "PlaceholderText";
        private const string nameReadOnly = "ReadOnly";
        private const string nameFadeUnfocused = "FadeUnfocused";
        private const string namePlaceholderActiveColor = "PlaceholderActiveColor";

        public static readonly BindableProperty PlaceholderSmallTextSizeProperty = BindableProperty.Create (nameof (PlaceholderSmallTextSize), typeof (double), typeof (UnderlinedEntry), 10.0, BindingMode.TwoWay, null, null);
        public double PlaceholderSmallTextSize
        {
            get { return (double)GetValue(PlaceholderSmallTextSizeProperty); }
            set { SetValue(PlaceholderSmallTextSizeProperty, value); }
        }

        /// <summary>
        /// Read by UpdateBottomPlaceholder: when true and cEntry is empty, the caption shows the
        /// localized Required string and stays visible.
        /// </summary>
        public static readonly BindableProperty RequiredProperty = BindableProperty.Create (nameof (Required), typeof (bool), typeof (UnderlinedEntry), false, BindingMode.TwoWay, null, null);
        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        /// <summary>
        /// A value of -1 is the Xamarin.Forms "no height request" value, so by default the children
        /// size themselves.
        /// </summary>
        public static readonly BindableProperty EntryHeightRequestProperty = BindableProperty.Create (nameof (EntryHeightRequest), typeof (double), typeof (UnderlinedEntry), -1.0, BindingMode.TwoWay, null, null);
        public double EntryHeightRequest
        {
            get { return (double)GetValue(EntryHeightRequestProperty); }
            set { SetValue(EntryHeightRequestProperty, value); }
        }

        /// <summary>
        /// The base call runs first so normal change notification still happens. Then the switch
        /// copies the changed value to the child views. Names with no case fall through to default
        /// and change nothing here.
        /// </summary>
        protected override void OnPropertyChanged (string propertyName = null)
        {
            base.OnPropertyChanged (propertyName);

            switch (propertyName)
            {
                // Both cEntry and cDisplay get the same height, so the filtered copy occupies the
                // same height as the entry.
                case nameEntryHeightRequest:
                    cEntry.HeightRequest = EntryHeightRequest;
                    cDisplay.HeightRequest = EntryHeightRequest;
                    break;
                // This is applied only while HideNativePlaceholder is true. Otherwise cEntry keeps
                // showing PlaceholderText, and the new value is only stored until hiding is
                // switched on.
                case nameNativePlaceholderText:

                    if (HideNativePlaceholder)
                    {
                        cEntry.Placeholder = NativePlaceholderText;
                    }
                    break;
                case namePlaceholderSmallTextSize:
                    cPlaceholder.FontSize = PlaceholderSmallTextSize;
                    break;
                // Example: switching to true with NativePlaceholderText "" and PlaceholderText
                // "Name" clears cEntry's own placeholder. UpdateBottomPlaceholder then makes the
                // "Name" caption visible even though the entry is empty.
                case nameHideNativePlaceholder:
                    {
                        if (HideNativePlaceholder)
                            cEntry.Placeholder = NativePlaceholderText;
                        else 
                            cEntry.Placeholder = PlaceholderText;
                        UpdateBottomPlaceholder ();
                        break;
                    }
                // The caption text set here can be replaced by the Required string on the next
                // UpdateBottomPlaceholder call if the entry is empty and Required is true.
                case namePlaceholderText:
                    cPlaceholder.Text = PlaceholderText;
                    if (HideNativePlaceholder)
                        cEntry.Placeholder = NativePlaceholderText;
                    else cEntry.Placeholder = PlaceholderText;
                    break;
                // This case runs when the Text setter calls SetValue. By then cEntry already holds
                // the new text, so the display and caption read the current value.
                case nameText:
                    UpdateFilteredDisplay();
                    UpdateBottomPlaceholder();
                    break;
                case nameKeyboard:
                    cEntry.Keyboard = Keyboard;
                    break;
                // InputTransparent stops cEntry from receiving input. The half opacity is applied
                // only when FadeUnfocused is on, so without it a read-only entry looks unchanged.
                case nameReadOnly:
                    cEntry.InputTransparent = ReadOnly;
                    if (FadeUnfocused)
                    {
                        if (ReadOnly)
                            cEntry.Opacity = 0.5;
                        else cEntry.Opacity = 1;
                    }
                    break;
                case nameTextSize:
                    cEntry.TextSize = TextSize;
                    cDisplay.FontSize = TextSize;
                    break;
                case namePlaceholderActiveColor:
                    UpdateBottomPlaceholder();
                    break;
                // prop1 is forwarded unchanged to cEntry.PlaceholderTextSize.
                case nameprop1:
                    cEntry.PlaceholderTextSize = prop1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Changes only cEntry's height. The EntryHeightRequest property and cDisplay's height are
        /// left as they were.
        /// </summary>
        public void AjustEntryHeight(double height)
        {
            cEntry.HeightRequest = height;
        }

        /// <summary>
        /// These events are raised from cEntry's handlers with cEntry's sender, not this control.
        /// </summary>
        public event EventHandler UnfocusedEvent;
        public event EventHandler FocusedEvent;
        public event EventHandler EditingEvent;

        public static readonly BindableProperty HideNativePlaceholderProperty = BindableProperty.Create(nameof(HideNativePlaceholder), typeof(bool),
            typeof(UnderlinedEntry), false, BindingMode.TwoWay, null, null);
        public bool HideNativePlaceholder
        {
            get { return (bool)GetValue(HideNativePlaceholderProperty); }
            set { SetValue(HideNativePlaceholderProperty, value); }
        }

        public static readonly BindableProperty NativePlaceholderTextProperty = BindableProperty.Create(nameof(NativePlaceholderText), typeof(string),
            typeof(UnderlinedEntry), string.Empty, BindingMode.TwoWay, null, null);
        public string NativePlaceholderText
        {
            get { return (string)GetValue(NativePlaceholderTextProperty); }
            set { SetValue(NativePlaceholderTextProperty, value); }
        }

        public static readonly BindableProperty prop1Property = BindableProperty.Create(nameof(prop1), typeof(double),
            typeof(UnderlinedEntry), 1.0, BindingMode.TwoWay, null, null);
        public double prop1
        {
            get { return (double)GetValue(prop1Property); }
            set { SetValue(prop1Property, value); }
        }

        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double),
            typeof(UnderlinedEntry), FontSizes.Medium, BindingMode.TwoWay, null, null);
        public double TextSize
        {
            get { return (double)GetValue(TextSizeProperty); }
            set { SetValue(TextSizeProperty, value); }
        }

        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard),
            typeof(UnderlinedEntry), Keyboard.Default, BindingMode.TwoWay, null, null);
        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string),
            typeof(UnderlinedEntry), string.Empty, BindingMode.TwoWay, null, null);
        /// <summary>
        /// The getter returns cEntry.Text rather than the stored bindable value, so it reflects
        /// what is currently in the inner entry.
        /// </summary>
        public string Text
        {
            get { return cEntry.Text; }
            set
            {
                // cEntry is written before SetValue because SetValue triggers OnPropertyChanged,
                // and that code reads Text back from cEntry.
                cEntry.Set(value);
                SetValue(TextProperty, value);
            }
        }
        

        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(nameof(PlaceholderText), typeof(string),
            typeof(UnderlinedEntry), string.Empty, BindingMode.TwoWay, null, null);
        public string PlaceholderText
        {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }

        public static readonly BindableProperty ReadOnlyProperty = BindableProperty.Create(nameof(ReadOnly), typeof(bool),
            typeof(UnderlinedEntry), false, BindingMode.TwoWay, null, null);
        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public static readonly BindableProperty FadeUnfocusedProperty = BindableProperty.Create(nameof(FadeUnfocused), typeof(bool),
            typeof(UnderlinedEntry), false, BindingMode.TwoWay, null, null);
        public bool FadeUnfocused
        {
            get { return (bool)GetValue(FadeUnfocusedProperty); }
            set { SetValue(FadeUnfocusedProperty, value); }
        }

        public static readonly BindableProperty PlaceholderActiveColorProperty = BindableProperty.Create(nameof(PlaceholderActiveColor), typeof(Color),
            typeof(UnderlinedEntry), TextColors.PlaceholderActive, BindingMode.TwoWay, null, null);
        public Color PlaceholderActiveColor
        {
            get { return (Color)GetValue(PlaceholderActiveColorProperty); }
            set { SetValue(PlaceholderActiveColorProperty, value); }
        }

        /// <summary>
        /// Only the cEntry focus and unfocus handlers change this. UpdateBottomPlaceholder uses it
        /// to choose the caption colours.
        /// </summary>
        public bool IsFocused
        {
            get;
            private set;
        }

        public UnderlinedEntry()
        {
            // InitializeComponent must run first, because it creates the named child views that
            // every later line uses.
            InitializeComponent();
            try
            {
                // Seeds the caption with cEntry's own placeholder text and colour from the XAML.
                // Any exception from this is swallowed, and construction continues.
                cPlaceholder.Text = cEntry.Placeholder;
                cPlaceholder.TextColor = cEntry.PlaceholderColor;
            }
            catch
            {
            }

            // The line's height and the caption's vertical offset differ between iOS and the other
            // platforms.
            if (Device.RuntimePlatform == "iOS")
            {
                cGradientLine.HeightRequest = 0.5;
                cPlaceholder.TranslationY = 0;
            } else
            {
                cGradientLine.HeightRequest = 0.8;
                cPlaceholder.TranslationY = 0.5;
            }

            // Sets the initial caption state before the event handlers are attached. IsFocused is
            // false at this point.
            UpdateBottomPlaceholder ();
            cEntry.UnfocusedEvent += CEntry_OnUnfocused;
            cEntry.FocusedEvent += CEntry_OnFocused;
            cEntry.EditingEvent += CEntry_OnEditing;
        }

        /// <summary>
        /// The caption is refreshed before listeners are notified. cDisplay is updated only after
        /// they return, so a listener that reads it still sees the previous filtered text.
        /// </summary>
        void CEntry_OnEditing (object sender, EventArgs e)
        {
            UpdateBottomPlaceholder ();
            EditingEvent?.Invoke (sender, e);
            UpdateFilteredDisplay();
        }

        /// <summary>
        /// IsFocused is set before the refresh so the caption switches to PlaceholderActiveColor.
        /// </summary>
        void CEntry_OnFocused(object sender, EventArgs e)
        {
            IsFocused = true;
            UpdateBottomPlaceholder ();
            FocusedEvent?.Invoke (sender, e);
        }

        /// <summary>
        /// Does nothing while no display filter is set. With a filter and non-empty text, cEntry is
        /// made almost transparent, and cDisplay shows the filter's output in its place.
        /// </summary>
        protected void UpdateFilteredDisplay()
        {
            if (DisplayFilter != null)
            {
                // Text may be null, so "?." leaves the comparison false, and the entry becomes
                // fully opaque again.
                if (Text?.Length > 0)
                {
                    cEntry.Opacity = 0.0001;
                } else
                {
                    cEntry.Opacity = 1;
                }
                
                // Example: with filter s => s.ToUpper() and Text "ab", cDisplay shows "AB" and
                // cEntry's opacity is 0.0001. With empty text, the filter receives "" and the
                // entry is fully opaque.
                cDisplay.Text = this.DisplayFilter(Text);
            }
        }

        void CEntry_OnUnfocused(object sender, EventArgs e)
        {
            IsFocused = false;
            UpdateBottomPlaceholder();
            UnfocusedEvent?.Invoke(sender, e);
        }

        /// <summary>
        /// Set through SetDisplayFilter to keep cDisplay's visibility in step. Assigning this
        /// property directly leaves cDisplay's visibility and text unchanged.
        /// </summary>
        public Func<string, string> DisplayFilter { get; set; }
        
        /// <summary>
        /// Passed straight to cEntry. This control does not store or use the filter itself.
        /// </summary>
        public void SetInputFilter(Func<string, int, int, string> filter)
        {
            cEntry.SetInputFilter(filter);
        }

        /// <summary>
        /// A null filter hides cDisplay. A non-null one shows it, and the text is filtered at once,
        /// not on the next edit.
        /// </summary>
        public void SetDisplayFilter(Func<string, string> filter)
        {
            DisplayFilter = filter;
            if (filter == null)
                cDisplay.IsVisible = false;
            else cDisplay.IsVisible = true;
            UpdateFilteredDisplay();
        }

        /// <summary>
        /// When focused, the caption uses PlaceholderActiveColor. When not focused, it uses
        /// cEntry's placeholder colour. With FadeUnfocused on, the entry text colour switches
        /// between the entry and placeholder colours in the same way.
        /// </summary>
        protected void UpdateBottomPlaceholder()
        {
            if (IsFocused)
            {
                cPlaceholder.TextColor = PlaceholderActiveColor;

                if (FadeUnfocused)
                {
                    cEntry.TextColor = TextColors.Entry;
                }
            }
            else
            {
                cPlaceholder.TextColor = cEntry.PlaceholderColor;
                if (FadeUnfocused)
                {
                    cEntry.TextColor = TextColors.Placeholder;
                }
            }

            // This tests cEntry.Text directly, so whitespace counts as content and keeps the
            // normal caption.
            if (string.IsNullOrEmpty(cEntry.Text) && Required)
            {
                cPlaceholder.Text = NorvoNia.Forms.Common.ResX.ResStrings.Required;
            }
            else
            {
                cPlaceholder.Text = PlaceholderText;
            }
            
            // Example: empty text, HideNativePlaceholder false, Required false hides the caption,
            // leaving cEntry's own placeholder. The same case with Required true shows the caption
            // with the Required string.
            if (!string.IsNullOrEmpty(cEntry.Text) || HideNativePlaceholder)
            {
                cPlaceholder.IsVisible = true;
            }
            else
            {
                if (Required)
                    cPlaceholder.IsVisible = true;
                else cPlaceholder.IsVisible = false;
            }
        }
    }
}
