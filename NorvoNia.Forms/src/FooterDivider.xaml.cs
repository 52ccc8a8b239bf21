/*
 * A XAML-defined ContentView whose code-behind does nothing beyond InitializeComponent loading the
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FooterDivider : ContentView
	{
		public FooterDivider()
		{
			InitializeComponent();
		}
	}
}
