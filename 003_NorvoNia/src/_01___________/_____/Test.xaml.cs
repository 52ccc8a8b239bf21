using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia._01___Страницы.Общее
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Test : ContentPage
    {
        public Test()
        {
            InitializeComponent();
        }
    }
}
