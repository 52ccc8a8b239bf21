/*
 * A banner that shows a search description inside a bordered frame, whose visibility binds to
 * HasSearch on the binding context. Tapping the inner stack raises Clicked so the owner can reset
 * the search. The bindable Text is copied into txtLabel by code whenever it changes, instead of
 * being bound in the XAML.
 */
using NorvoNia.Touch;
using ContentView = Xamarin.Forms.ContentView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchDesc : ContentView
    {
        private const string nameText = "Text";

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SearchDesc), string.Empty);

        public SearchDesc()
        {
            InitializeComponent();
        }

        private void OnTapped_ResetSearch(object sender, TapEventArgs e)
        {
            // Clicked is a property rather than an event, so it holds a single handler, and it is
            // called with null event args.
            Clicked?.Invoke(this, null);
        }

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public System.EventHandler Clicked { get; set; }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // This compares the name against nameText, which must stay equal to "Text"; if the
            // property were renamed, the label would stop updating.
            if (propertyName == nameText) txtLabel.Text = Text;
        }
    }
}
