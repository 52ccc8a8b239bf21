/*
 * Shows a text that can be cut to a prefix, with a button that switches between the short and the
 * full form. Bindable properties hold all state. OnPropertyChanged rebuilds the label through
 * UpdateText when Text, CutSize or Collapsed change, and copies TextColor straight to the label.
 * The button handler only flips Collapsed, so toggling goes through the same change path. The
 * control starts collapsed.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Specials.Extensions;
using NorvoNia.Xam;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CollapsedLabel : StackLayout
    {
        public CollapsedLabel()
        {
            InitializeComponent();
            // The default of CollapsedProperty is false, so this assignment raises a change and
            // runs UpdateText once; with the empty default Text the button ends up hidden.
            Collapsed = true;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Calling the base first keeps the standard PropertyChanged notification for every
            // property, including those handled below.
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameCutSize)
            {
                UpdateText();
            }
            else if (propertyName == nameText)
            {
                UpdateText();
            }
            else if (propertyName == nameTextColor)
            {
                MainLabel.TextColor = TextColor;
            }
            else if (propertyName == nameCollapsed)
            {
                UpdateText();
            }
        }

        protected void UpdateText()
        {
            // A null Text leaves the label and the button exactly as they were.
            if (Text == null)
                return;

            if (!Collapsed)
            {
                MainLabel.Text = Text;
                
                cButton.Text = Forms.Common.ResX.ResStrings.Collapse;
                // While expanded, the button stays visible even for short texts, so the user can
                // always fold the text back.
                cButton.IsVisible = true;
            }
            else
            {
                cButton.Text = Forms.Common.ResX.ResStrings.Expand;
                string txt = Text.Left(CutSize);
                // With the default CutSize of 100, a 100-character text fits and hides the button,
                // while a 150-character text shows the button and gets ".." plus two spaces
                // appended to the cut text.
                if (Text.Length <= CutSize)
                    cButton.IsVisible=false;
                else
                {
                    cButton.IsVisible = true;
                    txt += "..  ";
                }
                MainLabel.Text = txt;
            }
        }

        #region binding

        private const string nameCollapsed = "Collapsed";
        /// <summary>
        /// TwoWay mode lets a toggle made with the button flow back into a bound source.
        /// </summary>
        public static readonly BindableProperty CollapsedProperty = BindableProperty.Create(nameCollapsed, typeof(bool),
            typeof(CollapsedLabel), false, BindingMode.TwoWay);

        public bool Collapsed
        {
            get => (bool) GetValue(CollapsedProperty);
            set => SetValue(CollapsedProperty, value);
        }

        private const string nameTextColor = "TextColor";
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameTextColor, typeof(Color),
            typeof(CollapsedLabel), TextColors.Standart, BindingMode.TwoWay);

        public Color TextColor
        {
            get => (Color) GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        private const string nameActionColor = "ActionColor";
        public static readonly BindableProperty ActionColorProperty = BindableProperty.Create(nameActionColor, typeof(Color),
            typeof(CollapsedLabel), TextColors.Standart, BindingMode.TwoWay);

        public Color ActionColor
        {
            get => (Color) GetValue(ActionColorProperty);
            set => SetValue(ActionColorProperty, value);
        }

        private const string nameText = "Text";
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameText, typeof(string),
            typeof(CollapsedLabel), string.Empty, BindingMode.TwoWay);

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        private const string nameCutSize = "CutSize";
        public static readonly BindableProperty CutSizeProperty = BindableProperty.Create(nameCutSize, typeof(int),
            typeof(CollapsedLabel), 100, BindingMode.TwoWay);

        public int CutSize
        {
            get => (int) GetValue(CutSizeProperty);
            set => SetValue(CutSizeProperty, value);
        }


        #endregion

        private void OnButton(object sender, EventArgs e)
        {
                // Flipping Collapsed raises a property change, and OnPropertyChanged then rebuilds
                // the text and the button label.
                Collapsed = !Collapsed;
        }
    }
}
