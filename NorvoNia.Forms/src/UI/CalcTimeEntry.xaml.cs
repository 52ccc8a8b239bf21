/*
 * Time input field built on a touch label. A press on an enabled field highlights it, marks it for
 * reset and raises Selected with its Tag. Keypad digits then go through InputValue, which builds
 * Value digit by digit and renders it through DrawDigits. ForceZero remembers a zero typed into an
 * empty field, and Filled records that another digit followed. CalcTimeEntrySeparator is the colon
 * placed between fields, brighter while Activated.
 */
using NorvoNia.Specials;
using NorvoNia.Tenant;
using NorvoNia.Touch;
using NorvoNia.Xam;
using NorvoNia.Xam.Extensions;
using System;
using Xamarin.Forms;

namespace NorvoNia.UI
{
    /// <summary>
    /// Event data for Selected, carrying the pressed field's Tag.
    /// </summary>
    public class CalcTimeEntryTag : EventArgs
    {
        public string Tag { get; set; }

        public CalcTimeEntryTag(string tag)
        {
            Tag = tag;
        }
    }

    public class CalcTimeEntry : NorvoNia.Touch.Label
    {
        public static readonly BindableProperty EnabledProperty;
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameof(Tag), typeof(string), typeof(CalcTimeEntry), string.Empty, BindingMode.OneWay);
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(int), typeof(CalcTimeEntry), 0, BindingMode.OneWay);

        

        private const string nameEnabled = "Enabled";
        private const string nameTag = "Tag";
        private const string nameValue = "Value";


        private bool _Focused;
        /// <summary>
        /// Static, so the prefix drawn before a single unfilled digit is shared by every field.
        /// </summary>
        protected static string EntryText = "0";

 
        static CalcTimeEntry()
        {
            EnabledProperty = BindableProperty.Create(nameof(Enabled), typeof(bool), typeof(CalcTimeEntry), true, BindingMode.OneWay);
        }

        public bool Enabled
        {
            get => (bool)GetValue(EnabledProperty);
            set => SetValue(EnabledProperty, value);
        }   

        /// <summary>
        /// Only Enabled changes alter opacity; a disabled field is drawn at half opacity and also
        /// ignores presses in OnDown.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {

            base.OnPropertyChanged(propertyName);


            if (propertyName == nameEnabled)
            {
                if (Enabled)
                {
                    Opacity = 1;
                }
                else
                {
                    Opacity = 0.5;
                }
            }
        }

        public bool ForceZero { get; set; }
        public bool NeedReset { get; set; }
        /// <summary>
        /// Text that int.Parse rejects, including null, returns false and leaves the field
        /// unchanged; e.g. "12" parses as 12 and is then accepted only while Value is 0.
        /// </summary>
        public bool InputValue(string value)
        {
            int v = -1;
            try
            {
                v = int.Parse(value);
            }
            catch (Exception e)
            {
                return false;
            }

            return InputValue(v);
        }
        public bool Filled { get; set; }
        /// <summary>
        /// Draws with forceFull, so a value under 10 always shows as "0" plus the digit; Filled,
        /// ForceZero and NeedReset are left as they are.
        /// </summary>
        public void Set(int value)
        {
            Value = value;
            DrawDigits(true);
        }
        public bool InputValue(int value)
        {
            var testTag = StyleId;

            if (value < 0) return false;

            // Checked against the Value held before the NeedReset clear below, so a multi-digit
            // number is refused while the field holds any non-zero value.
            if (Value > 0 && value > 9)
            {
                return false;
            }


            // Set by FocusField, so the first digit after a press replaces the old number: a field
            // showing 45 that is pressed and given 3 shows "03", not 453.
            if (NeedReset)
            {
                NeedReset = false;

                Filled = false;
                ForceZero = false;
                Value = 0;
            }

            bool toForced = false;

            if (Value > 0)
            {
                Value = Value * 10 + value;
                Filled = true;
            }
            else
            {
                // A zero into an empty field sets ForceZero, and the next digit, zero or not, then
                // sets Filled; e.g. 0 then 5 gives Value 5 with Filled, drawn "05".
                if (value == 0 && Value == 0)
                {
                    if (!ForceZero)
                    {
                        toForced = true;
                    }
                    else if (ForceZero)
                    {
                        Filled = true;
                    }
                }
                else if (ForceZero)
                {
                    Filled = true;
                }

                Value = value;
            }

            // Any accepted input other than a first zero clears ForceZero, so it only marks a zero
            // typed directly before.
            ForceZero = toForced;
            DrawDigits();

            return true;
        }

        /// <summary>
        /// Draws the absolute value. Below 10 a prefix keeps two characters: "0" when filled or
        /// forced, else EntryText, which as "0" gives the same text, e.g. 7 becomes "07".
        /// </summary>
        protected void DrawDigits(bool forceFull = false)
        {
            int value = Value;
            if (Value < 0) value = -Value;

            if (value < 10)
            {
                if (Filled || forceFull)
                {
                    Text = $"0{value}";
                }
                else
                {
                    Text = $"{EntryText}{value}";
                }
            }
            else
            {
                Text = $"{value}";
            }
        }


        public string Tag
        {
            get => (string)GetValue(TagProperty);
            set => SetValue(TagProperty, value);
        }

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public void Reset()
        {
            UnFocus();
            Value = 0;
            ForceZero = false;
            Filled = false;
            DrawDigits(true);
        }

        public CalcTimeEntry()
        {
            HorizontalOptions = LayoutOptions.Fill;
            HorizontalTextAlignment = TextAlignment.Center;

            BackgroundColor = Color.Transparent;

            Text = "00";
            TextColor = TextColors.ButtonText;
            FontSize = TenantOptions.FontSizeCalcEntry;

            Down += OnDown;
        }

        /// <summary>
        /// Presses on a disabled field do nothing; otherwise the field takes focus before Selected
        /// is raised with its Tag.
        /// </summary>
        private void OnDown(object sender, DownUpEventArgs e)
        {
            if (!this.Enabled) return;

            FocusField();
            Selected?.Invoke(this,new CalcTimeEntryTag(this.Tag));
        }


        public bool Focused
        {
            get => _Focused;
            set
            {
                if (_Focused != value)
                {
                    _Focused = value;
                    OnPropertyChanged();
                }
            }
        }

        public void UnFocus()
        {
            ForceZero = false;
            BackgroundColor = Color.Transparent;
            Focused = false;
        }

        /// <summary>
        /// NeedReset makes the next accepted digit start a new number instead of appending to the
        /// shown one.
        /// </summary>
        public void FocusField()
        {
            NeedReset = true;

            BackgroundColor = Color.FromHex("#33cccccc");
            Focused = true;
        }

        public event EventHandler<CalcTimeEntryTag> Selected;
    }

    public class CalcTimeEntrySeparator : Xamarin.Forms.Label
    {
        private const string nameActivated = "Activated";

        public static readonly BindableProperty ActivatedProperty =
            BindableProperty.Create(nameof(Activated),
                typeof(bool),
                typeof(CalcTimeEntrySeparator),
                false, BindingMode.OneWay);

        /// <summary>
        /// Computed once when the type initialises, from the text colour at that moment with alpha
        /// scaled by 0.9 and 0.65.
        /// </summary>
        protected static Color ColorActive = TextColors.ButtonText.MultiplyAlpha(0.9);
        protected static Color ColorDefault = TextColors.ButtonText.MultiplyAlpha(0.65);

        public CalcTimeEntrySeparator()
        {
            TextColor = ColorDefault;
            VerticalOptions = LayoutOptions.End;


            FontSize = TenantOptions.FontSizeCalcSeparator;
            // Small fixed offsets for the colon, with an extra one-unit left shift on Android.
            TranslationY = -1.5;

            if (Device.RuntimePlatform == "Android")
            {
                TranslationX = -1;
            }

            Text = ":";
        }

        /// <summary>
        /// Activated swaps between the two colours; the default false matches the colour set in the
        /// constructor.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameActivated)
            {
                if (Activated)
                {
                    TextColor = ColorActive;
                }
                else
                {
                    TextColor = ColorDefault;
                }
            }
        }

        public bool Activated
        {
            get => (bool)GetValue(ActivatedProperty);
            set => SetValue(ActivatedProperty, value);
        }
    }
}
