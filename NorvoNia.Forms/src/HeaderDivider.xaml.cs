/*
 * A XAML-defined ContentView whose code-behind only calls InitializeComponent to build its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HeaderDivider : ContentView
	{
		public HeaderDivider()
		{
			InitializeComponent();
		}
	}
}
