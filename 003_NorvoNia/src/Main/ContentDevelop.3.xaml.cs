using NorvoNia.Main;
using NorvoNia.Pages;
using NorvoNia.Specials;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentDevelop : IncludedContent
    {
    }
}
