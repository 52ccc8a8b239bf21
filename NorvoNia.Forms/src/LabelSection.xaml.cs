/*
 * A XAML ContentView that exposes Text and TextColor as two-way bindable properties and copies
 * each change onto the Section element declared in its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LabelSection : ContentView
	{
		public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string),typeof(LabelSection), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(LabelSection), Color.Black, BindingMode.TwoWay);

        public LabelSection()
		{
			InitializeComponent();
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Matching by nameof works only while the registered names "Text" and "TextColor"
			// equal the CLR property names. Renaming either side silently stops the sync.
			switch(propertyName)
			{
				case nameof(Text):
                    Section.Text = this.Text;
                    break;
				case nameof(TextColor):
					Section.TextColor = this.TextColor;
					break;

			}
		}

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public Color TextColor
		{
			get { return (Color)GetValue(TextColorProperty); }
			set { SetValue(TextColorProperty, value); }
		}
	}
}
