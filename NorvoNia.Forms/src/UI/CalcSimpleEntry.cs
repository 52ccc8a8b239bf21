/*
 * A tappable label that works as a calculator input field. It keeps the typed string in the
 * bindable Value and mirrors it into Text through DrawDigits, showing "0" when Value is empty.
 * Touching it focuses the field, which shades the background and sets NeedReset, and then raises
 * Selected with its Tag. UnFocus and Reset undo that state, and GetValueAsDouble turns the string
 * into a number.
 */
using Specials = NorvoNia.Specials;
using System;
using Xamarin.Forms;
using Touch = NorvoNia.Touch;
using Xam = NorvoNia.Xam;

namespace NorvoNia.UI
{
    public class CalcSimpleEntry: Touch.Label
    {
        bool _Focused = false;
        public bool Focused
        {
            get => _Focused;
            set
            {
                // A change notice is raised only when the value actually differs, so setting the
                // same state twice notifies nothing.
                if(_Focused != value)
                {
                    _Focused = value;
                    OnPropertyChanged();
                }
            }
        }

        const string nameTag = "Tag";
        public static readonly BindableProperty TagProperty = BindableProperty.Create(nameTag, typeof(string), typeof(CalcTimeEntry), string.Empty);

        const string nameValue = "Value";
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameValue, typeof(string), typeof(CalcTimeEntry), string.Empty);
        protected static string EntryText = " ";

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

        public bool NeedReset
        {
            get;
            set;
        }

        /// <summary>
        /// Input is appended to Value only after Filter accepts it, followed by a redraw. On
        /// rejection it returns false and leaves Value untouched; with Value "0" and input "0",
        /// Value stays "0".
        /// </summary>
        public bool InputValue(string value)
        {
            if (Filter(value))
            {
                    Value += value;

                DrawDigits();
                return true;
            }

            return false;
        }

        public bool Filled
        {
            get;
            set;
        }

        /// <summary>
        /// Value is replaced wholesale instead of appended, so Filter is not consulted here.
        /// </summary>
        public void Set(string value)
        {
            Value = value;
            DrawDigits(true);
        }

        protected void DrawDigits(bool forceFull = false)
        {
            // A null or empty Value shows "0" so the field never looks blank; otherwise Text
            // mirrors Value exactly.
            if (string.IsNullOrEmpty(Value))
            {
                Text = "0";
            }
            else
            {
                var content = Value;

                Text = content;
            }
        }

        public string Tag
        {
            get => (string)GetValue(TagProperty);
            set => SetValue(TagProperty, value);
        }

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public double GetValueAsDouble()
        {
            if (Value == null)
                return 0;

            return Specials.Extensions.StringExtensions.ToDouble(Value.Replace(",", "."));
        }

        protected bool Filter(string input)
        {
            bool allow = true;

            if (Value != null)
            {
                var last = Specials.Extensions.StringExtensions.Left(this.Value, 1);
                var next = Specials.Extensions.StringExtensions.Left(input, 1);

                // Only a second leading zero is blocked: Value must be the single character "0"
                // and the input must start with "0". An empty Value, "10" followed by "0", or "0"
                // followed by "5" all pass.
                if (last == "0" && next == "0" && Value.Length == 1)
                    allow = false;
            }

            return allow;
        }

        public void Reset()
        {
            // Unfocusing comes first, then Value and Filled are cleared and the field redraws as
            // "0". NeedReset keeps whatever it held.
            UnFocus();
            Value = "";
            Filled = false;
            DrawDigits(true);
        }

        public CalcSimpleEntry()
        {
            HorizontalOptions = LayoutOptions.Fill;
            HorizontalTextAlignment = TextAlignment.End;
            BackgroundColor = Color.Transparent;
            Text = "0";
            TextColor = Xam.TextColors.ButtonText;
            FontSize = Tenant.TenantOptions.FontSizeCalcEntry;

            // Touch.Label raises Down on touch, and the handler focuses this field and announces
            // it.
            Down += OnDown;
        }

        void OnDown(object sender, Touch.DownUpEventArgs e)
        {
            FocusField();
            // Selected carries a CalcTimeEntryTag built from this field's Tag so that handlers can
            // tell which field was touched. With no subscribers, nothing is raised.
            Selected?.Invoke(this, new CalcTimeEntryTag(Tag));
        }

        public void UnFocus()
        {
            BackgroundColor = Color.Transparent;
            Focused = false;
        }

        public void FocusField()
        {
            // NeedReset is set on every focus, and nothing in this class clears it, Reset
            // included.
            NeedReset = true;
            // A translucent grey marks the focused field, and UnFocus sets the background back to
            // transparent.
            BackgroundColor = Color.FromHex("#33cccccc");
            Focused = true;
        }

        public event EventHandler Selected;
    }
}
