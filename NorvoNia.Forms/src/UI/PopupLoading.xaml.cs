/*
 * A popup page that covers the screen in a dark color and shows a centered 50x50 spinner.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupLoading : PopupPage
    {
        public PopupLoading()
        {
            InitializeComponent();
        }
    }
}
