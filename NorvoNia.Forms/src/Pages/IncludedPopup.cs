/*
 * Base view for popups hosted by a PageEnhancedNav page. Init stores the host, CommandToPage sends
 * commands to it through CommandFromPopup, and subclasses override CommandToPopupRecieved to
 * receive commands.
 */
using Xamarin.Forms;

namespace NorvoNia.Pages
{
    public class IncludedPopup : ContentView
    {
        public PageEnhancedNav Daddy { get; set; }

        public IncludedPopup() : base()
        {
        }

        public virtual void Dispose()
        {
            this.Daddy = null;
        }

        public void Init(PageEnhancedNav daddy)
        {
            Daddy = daddy;
        }

        public virtual void CommandToPopupRecieved(string command, string param)
        {
        }

        public void CommandToPage(string command, string param)
        {
            Daddy.CommandFromPopup(command, param);
        }
    }
}
