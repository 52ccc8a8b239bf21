/*
 * Grid header that copies its bindable Text value into two child elements, cOne and cTwo, whenever
 * that property changes.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderTitle : Grid
    {
        private const string nameText = "Text";

        public HeaderTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The default is an empty string, with two-way binding. The registered name must equal
        /// nameText, or the check in OnPropertyChanged never matches.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameText, typeof(string), typeof(HeaderTitle), string.Empty, BindingMode.TwoWay);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Both children get the same string, so their text stays in sync.
            if (propertyName == nameText)
            {
                cOne.Text = Text;
                cTwo.Text = Text;
            }
        }
    }
}
