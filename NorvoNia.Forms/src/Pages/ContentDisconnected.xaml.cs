/*
 * Shows a disconnected state inside a host page. Tapping reconnect hides this content and sends
 * the host a "Reconnect" command.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ResX;


namespace NorvoNia.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentDisconnected : IncludedContent
    {
        public ContentDisconnected(PageEnhancedNav daddy)
        {
            InitializeComponent();
            Init(daddy);
        }
        void OnTapped_Reconect(object sender, EventArgs e)
        {
            // The panel is hidden before the command goes out, so it is already gone while the
            // host handles the reconnect.
            cContent.IsVisible = false;
            CommandToPage("Reconnect");
        }
        
    }

}
