/*
 * Code-behind for a right-aligned, vertically centred Grid whose layout is defined entirely in its
 * XAML.
 */
using NorvoNia.Tenant;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalcFullTimeEntry : Grid
    {
        public CalcFullTimeEntry()
        {
            InitializeComponent();
        }
    }
}
