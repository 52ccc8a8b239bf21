/*
 * Code-behind for a Grid whose content comes only from its XAML, loaded here.
 */
using NorvoNia.Specials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalcTimeLabel : Grid
    {
        public CalcTimeLabel()
        {
            InitializeComponent();
        }
    }
}
