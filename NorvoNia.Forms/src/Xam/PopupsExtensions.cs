/*
 * Popping through this helper is a no-op when the popup stack is empty.
 */
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;

namespace NorvoNia.Xam
{
    public static class PopupsExtensions
    {
        public static async Task SafePop(this IPopupNavigation This, bool animate = true)
        {
            if(This.PopupStack.Count > 0)
            {
                await This.PopAsync(animate);
            }
        }
    }
}
