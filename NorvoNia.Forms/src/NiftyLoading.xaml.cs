/*
 * Builds the overlay from compiled XAML; its bindings read IsLoading from the BindingContext.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyLoading : ContentView
    {
        public NiftyLoading()
        {
            // Creates the Grid, Spinner and Label.
            InitializeComponent();
        }
    }
}
