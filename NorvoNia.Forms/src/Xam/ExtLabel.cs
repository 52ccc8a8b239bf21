/*
 * Extends the stock label with letter and line spacing, each stored as a float bindable property
 * that bindings can set and read two-way.
 */
namespace NorvoNia.Xam
{
	public class ExtLabel : Xamarin.Forms.Label
	{

		/// <summary>
		/// Names given when registering the properties; they match the wrapper property names
		/// below.
		/// </summary>
		const string nameLetterSpacing = "LetterSpacing";
		const string nameLineSpacing = "LineSpacing";

		/// <summary>
		/// default spacing between letters
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty LetterSpacingProperty =
			Xamarin.Forms.BindableProperty.Create(nameLetterSpacing, typeof(float), typeof(ExtLabel), (float)0, Xamarin.Forms.BindingMode.TwoWay);

		public float LetterSpacing
		{
			get { return (float)GetValue(LetterSpacingProperty); }
			set { SetValue(LetterSpacingProperty, value); }
		}

		/// <summary>
		/// default space between lines
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty LineSpacingProperty =
			Xamarin.Forms.BindableProperty.Create(nameLineSpacing, typeof(float), typeof(ExtLabel), (float)1, Xamarin.Forms.BindingMode.TwoWay);


		/// <summary>
		/// Defaults to 1, whereas letter spacing defaults to 0.
		/// </summary>
		public float LineSpacing
		{
			get { return (float)GetValue(LineSpacingProperty); }
			set { SetValue(LineSpacingProperty, value); }
		}

		public ExtLabel() : base()
		{

		}


	}
}
