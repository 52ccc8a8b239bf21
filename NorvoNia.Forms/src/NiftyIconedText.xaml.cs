/*
 * Code-behind for a row control that shows bindable text beside a share icon and raises a separate
 * event for a tap on each. The XAML gesture recognizers call OnTapped and OnShared.
 * OnPropertyChanged copies LabelText into the label whenever the property changes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyIconedText
	{
		/// <summary>
		/// Must equal the name registered for LabelTextProperty, because OnPropertyChanged matches
		/// on this string.
		/// </summary>
		const string nameLabelText = "LabelText";
		const string nameTag = "Tag";


        public NiftyIconedText ()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only LabelText is copied into a view here; changes to Tag reach no label.
            if(propertyName== nameLabelText)
            {
                ControlLabelText.Text = LabelText;
            }

        }

        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create("LabelText",
            typeof(string), typeof(NiftyIconedText), "", BindingMode.TwoWay);

        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set {  SetValue(LabelTextProperty, value); }
        }

        public static readonly BindableProperty Property3 = BindableProperty.Create("Tag",
            typeof(string), typeof(NiftyIconedText), "", BindingMode.TwoWay);

        public string Tag
        {
            get { return (string)GetValue(NiftyIconedText.Property3); }
            set { SetValue(NiftyIconedText.Property3, value); }
        }


        public event EventHandler Tapped;
        /// <summary>
        /// Runs on a tap anywhere in the padded text area. Listeners always receive this control as
        /// sender, not the gesture recognizer, and empty event args.
        /// </summary>
        async void OnTapped(object sender, EventArgs e)
        {
            
                Tapped?.Invoke(this, EventArgs.Empty);
            

        }
  
        public event EventHandler Shared;
        /// <summary>
        /// Runs on a tap on the share icon and raises Shared the same way Tapped is raised.
        /// </summary>
        async void OnShared(object sender, EventArgs e)
        {
            
                Shared?.Invoke(this, EventArgs.Empty);
            

        }
    }
}
