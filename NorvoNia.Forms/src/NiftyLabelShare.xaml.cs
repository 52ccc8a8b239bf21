/*
 * Backs a reusable row whose three bindable string properties drive the icon and label declared in
 * XAML, and whose two tap handlers re-raise taps as the row's own events. Setting LabelText or
 * LabelIcon triggers OnPropertyChanged with that property's name, which copies the new value into
 * ControlLabelText or ControlLabelIcon. Tag is only stored. The grid's recognizer raises Tapped;
 * the share image's recognizer raises Shared.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyLabelShare : ContentView
    {
        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(
            "LabelText",
            typeof(string),
            typeof(NiftyLabelShare),
            (object)string.Empty);

        public static readonly BindableProperty LabelIconProperty = BindableProperty.Create(
            "LabelIcon",
            typeof(string),
            typeof(NiftyLabelShare),
            (object)string.Empty);

        /// <summary>
        /// Registered under the name "Tag", so the Tag property reads and writes through this
        /// field.
        /// </summary>
        public static readonly BindableProperty Property3 = BindableProperty.Create(
            "Tag",
            typeof(string),
            typeof(NiftyLabelShare),
            (object)string.Empty);

        public event EventHandler Tapped;

        public event EventHandler Shared;

        /// <summary>
        /// These must equal the names given to BindableProperty.Create, because OnPropertyChanged
        /// compares against them. If they differ, the child views stop updating.
        /// </summary>
        private const string nameLabelText = "LabelText";
        private const string nameLabelIcon = "LabelIcon";
        private const string nameTag = "Tag";


        public NiftyLabelShare()
        {
            this.InitializeComponent();
        }
   
        protected override void OnPropertyChanged (string propertyName = null)
        {
            base.OnPropertyChanged (propertyName);

            if (propertyName == nameLabelText) {
                ControlLabelText.Text = LabelText;
            } else if (propertyName == nameLabelIcon) {
                 ControlLabelIcon.Source  = this.LabelIcon;
            }
    
        }

        public string LabelText
        {
            get { return (string)this.GetValue(LabelTextProperty); }
            set { this.SetValue(LabelTextProperty, value); }
        }

        public string LabelIcon
        {
            get { return (string)this.GetValue(LabelIconProperty); }
            set { this.SetValue(LabelIconProperty, value);}
        }

        public string Tag
        {
            get { return (string)this.GetValue(Property3); }
            set { this.SetValue(Property3, value); }
        }

        private async void OnTapped(object sender, EventArgs e)
        {
            // Passes this control as sender rather than the recognizer, so subscribers receive the
            // row itself.
            this.Tapped?.Invoke((object)this, EventArgs.Empty);
        }

        private async void OnShared(object sender, EventArgs e)
        {
	    this.Shared?.Invoke((object)this, EventArgs.Empty);
        }
    }
}
