// Stand-in for Rg.Plugins.Popup.Services.PopupNavigation (package Rg.Plugins.Popup, not served here):
// shows a popup by pushing it as a modal page over Application.Current.MainPage, plays its animation,
// and takes it off again.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation : IPopupNavigation
    {
        static readonly Lazy<IPopupNavigation> instance = new Lazy<IPopupNavigation>(() => new PopupNavigation());

        public static IPopupNavigation Instance => instance.Value;

        readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => stack.ToList();

        static INavigation Navigation =>
            Application.Current?.MainPage?.Navigation
            ?? throw new InvalidOperationException("There is no application page to show a popup over.");

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            if (stack.Contains(page))
                throw new InvalidOperationException("The popup is already shown.");

            var navigation = Navigation;
            stack.Add(page);
            var animation = animate ? page.Animation : null;
            animation?.Preparing(page.Content, page);
            await navigation.PushModalAsync(page, false);
            page.SendAppearing();
            if (animation != null)
            {
                page.IsAnimating = true;
                await animation.Appearing(page.Content, page);
                page.IsAnimating = false;
            }
        }

        public Task PopAsync(bool animate = true)
        {
            if (stack.Count == 0)
                throw new IndexOutOfRangeException("There is no popup to pop.");
            return RemovePageAsync(stack[stack.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (stack.Count > 0)
                await PopAsync(animate);
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            // A page that is not shown is ignored here, where the package throws
            // InvalidOperationException for it.
            if (!stack.Remove(page))
                return;

            var animation = animate ? page.Animation : null;
            if (animation != null)
            {
                page.IsAnimating = true;
                await animation.Disappearing(page.Content, page);
                page.IsAnimating = false;
            }

            var navigation = Navigation;
            var modals = navigation.ModalStack;
            if (modals.Count > 0 && modals[modals.Count - 1] == page)
                await navigation.PopModalAsync(false);
            page.SendDisappearing();
            animation?.Disposing(page.Content, page);
        }
    }
}
