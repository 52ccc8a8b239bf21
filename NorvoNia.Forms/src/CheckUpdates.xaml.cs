/*
 * Popup built from compiled XAML, bound to Core.Current, which the back button cannot close.
 */
using Rg.Plugins.Popup.Pages;
using FFImageLoading;
using FFImageLoading.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckUpdates:PopupPage
    {
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press handled, so the popup stays open.
            return true;
        }
        public CheckUpdates()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            this.BindingContext = Core.Current;
        }
    }
}
