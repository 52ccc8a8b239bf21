/*
 * Shows a label inside a frame, with its text and colour taken from two bindable properties. When
 * either property changes, OnPropertyChanged copies the new value into txtLabel, so both bindings
 * and direct sets reach the label.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.CSharp;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace NorvoNia.UI
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

	public partial class InfoCard:CFrame
	{
		/// <summary>
		/// These names register the bindable properties and are also the switch cases in
		/// OnPropertyChanged. If a name here stopped matching its property, the label would no
		/// longer update.
		/// </summary>
		const string nameText = "Text";
		const string nameTextColor = "TextColor";

		public static readonly BindableProperty TextProperty =
			BindableProperty.Create(
			nameText, 
			typeof(string), 
			typeof(InfoCard), 
			string.Empty, 
			BindingMode.TwoWay);
		
		public static readonly BindableProperty TextColorProperty =
			BindableProperty.Create(
				nameTextColor, 
				typeof(Xamarin.Forms.Color), 
				typeof(InfoCard), 
				Xamarin.Forms.Color.Black, 
				BindingMode.TwoWay);
		public InfoCard()
		{
			InitializeComponent();
			Initialize();
		}

		void Initialize()
		{
			bool ios = Device.RuntimePlatform == Device.iOS;
		}
			public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		public Xamarin.Forms.Color TextColor
		{
			get => (Xamarin.Forms.Color)GetValue(TextColorProperty);
			set => SetValue(TextColorProperty, value);
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Changes to any other property pass through untouched after the base handler runs.
			switch(propertyName)
			{
				case nameText:
				{
					txtLabel.Text = Text;
					break;
				}

				case nameTextColor:
				{
					txtLabel.TextColor = TextColor;
					break;
				}

			}
		}
	}
}
