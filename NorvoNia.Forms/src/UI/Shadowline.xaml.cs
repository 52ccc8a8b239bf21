/*
 * Thin box view shown on every platform except iOS; under the tenant's dark skin option it takes a
 * fixed background colour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Shadowline : BoxView
	{
		public Shadowline()
		{
			InitializeComponent();
			Initialize();

		}

		void Initialize() {
			if (Device.RuntimePlatform == Device.iOS)
			{
				IsVisible = false;
			}
			else
			{
				IsVisible = true;
			}

			if (NorvoNia.Tenant.TenantOptions.DarkSkin)
			{
				this.BackgroundColor = Color.FromHex("#15fefefe");
			}
		}

	}
}
