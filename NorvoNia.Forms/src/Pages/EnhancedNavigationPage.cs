/*
 * A navigation page with animated transitions. It makes its protected appearing and disappearing
 * hooks public so other code can raise them by hand. Its constructor also subscribes handlers to
 * pop and pop-to-root requests.
 */
using AnimatedNavi.Forms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NorvoNia.Pages
{
    public class EnhancedNavigationPage : AnimationNavigationPage
    {
        public void CallOnAppearing() 
        { 
            OnAppearing();
        }
        public void CallOnDisappearing()
        {
            OnDisappearing();
        }

        public EnhancedNavigationPage(Page root) : base(root)
        {
            PopRequested += OnPopRequested;
            PopToRootRequested += OnPopToRootRequested;
        }
        void OnPopToRootRequested(object sender, NavigationRequestedEventArgs e)
        {
            String s = GetType().Name;
        }
        void OnPopRequested(object sender, NavigationRequestedEventArgs e)
        {
            String s = GetType().Name;
        }
    }
}
