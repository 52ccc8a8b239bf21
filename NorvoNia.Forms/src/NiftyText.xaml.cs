/*
 * A tappable text row with bindable LabelText and Tag values. Setting LabelText stores it through
 * its bindable property, whose change notification reaches OnPropertyChanged, which copies the
 * string into the ControlLabelText label. A tap on the label's container reaches OnTapped, which
 * raises Tapped with the row as sender so a handler can read its Tag.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyText : ContentView
    {
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(NiftyText), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty Property3 = BindableProperty.Create(nameof(Tag), typeof(string), typeof(NiftyText), string.Empty, BindingMode.TwoWay);

        public NiftyText()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Matches the constant, so it must equal the property's name for the label to update.
            if (propertyName == nameLabelText)
                ControlLabelText.Text = LabelText;

        }

        const string nameLabelText = "LabelText";

        public string LabelText
        {
            get
            {
                return (string)GetValue(LabelTextProperty);
            }
            set
            {
                SetValue(LabelTextProperty, value);
            }
        }

        const string nameTag = "Tag";

        public string Tag
        {
            get
            {
                return (string)GetValue(Property3);
            }
            set
            {
                SetValue(Property3, value);
            }
        }

        public event EventHandler Tapped;

        async void OnTapped(System.Object sender, System.EventArgs e)
        {
            // The sender passed on is the row, not the tap recognizer; OnShared does the same for
            // Shared.
            Tapped?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Shared;

        async void OnShared(Object sender, EventArgs e)
        {
            Shared?.Invoke(this, EventArgs.Empty);
        }
    }
}
