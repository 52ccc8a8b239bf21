/*
 * Numeric entry that accepts at most six digits and writes the parsed value into Source. Any other
 * text is reverted to the last accepted text. A change to Source writes its value back into Text.
 */
using System.Linq;
using NorvoNia.Forms.Controls.Input;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;

namespace NorvoNia.Forms.UniversalEditor.Controls
{
    public class EntryInteger : EntryCentered
    {
        private string _prevousText;

        public EntryInteger()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += OnThisTextChanged;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Remembered so that the first invalid edit has text to revert to. An empty field is
            // shown as "0".
            _prevousText = Text;
            if (string.IsNullOrEmpty(_prevousText))
            {
                Text = "0";
            }
        }

        private void OnThisTextChanged(object sender, TextChangedEventArgs e)
        {
            bool isValid = false;
            string newText = Text;
            if (newText != null)
            {
                // A minus sign or decimal point fails this check, so negative and fractional
                // values cannot be typed.
                isValid = newText.All(char.IsDigit);
                if (isValid)
                {
                    // The six-digit cap keeps the value at or below 999999, well inside the int
                    // range.
                    if (newText.Length > 6)
                    {
                        isValid = false;
                    }
                }
            }

            if (isValid)
            {
                int s = Text.ToInteger();
                _prevousText = Text;
                this.Source = s;
            }
            else
            {
                // For example, typing "12a" after "12" puts "12" back. That raises TextChanged
                // again, and "12" then passes the check.
                Text = _prevousText;
            }
        }

        protected override void OnDisposing()
        {
            TextChanged -= OnThisTextChanged;
            base.OnDisposing();
        }

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameSource, typeof(int),
            typeof(EntryInteger), 0, BindingMode.TwoWay);

        public int Source
        {
            get { return (int)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        private const string nameSource = "Source";

        protected override void OnPropertyChanged(string propertyName = null)
        {
            if (propertyName == nameSource)
            {
                // Setting Text here raises TextChanged, which parses the same number back into
                // Source.
                Text = Source.ToString();
            }

            base.OnPropertyChanged(propertyName);
        }
    }
}
