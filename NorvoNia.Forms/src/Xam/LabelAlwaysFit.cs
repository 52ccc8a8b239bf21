/*
 * Label carrying a plain maximum line count, not a bindable property.
 */
namespace NorvoNia.Xam
{
	public class LabelAlwaysFit : Xamarin.Forms.Label
	{
		public int MaxLines { get; set;}
	}
}
