/*
 * A XAML-defined ContentView whose code-behind only loads its markup through InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EmptyDivider : ContentView
	{
		public EmptyDivider()
		{
			InitializeComponent();
		}
	}
}
