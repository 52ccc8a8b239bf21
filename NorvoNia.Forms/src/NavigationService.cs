/*
 * Wraps Xamarin.Forms push and pop calls behind a shared busy flag so that overlapping navigation
 * requests are dropped rather than stacked. The flag is set before each awaited call and cleared
 * after it. A call that finds the flag set returns at once but sets a reset flag, so the next call
 * clears both flags and goes ahead. That way a flag left set cannot block navigation for more than
 * one extra attempt. Unlock clears the busy flag directly. PopAll removes every page above the
 * root without animation.
 */
namespace NorvoNia
{
	using System;
    using System.Linq;
	using System.Threading.Tasks;

	using Xamarin.Forms;



    public static class NavigationService
	{
        static bool _navigating { set; get; } = false;
        static bool _navigating_reset { set; get; } = false;
        public static void Unlock()
        {
            _navigating = false;
        }

        public static async Task PushAsync(INavigation navigation, Page page, bool animate = true)
		{
            // Trace: call A is pending, call B finds the flag set and only arms the reset, and
            // call C clears both flags and navigates.
            if (_navigating_reset)
            {
                _navigating_reset = false;
                _navigating = false;
            }
            if (_navigating)
            {
                _navigating_reset = true;

                return;
            }

            _navigating = true;


            try
            {
                await navigation.PushAsync(page, animate);
            }
            catch(Exception e)
            {
                App.Logger.Error("PushAsync", e);
            }
            // Also reached after a logged failure, because the exception is caught above.
            _navigating = false;

        }

        public static void PopAll(INavigation navigation)
        {
            // The stack is copied first because RemovePage changes NavigationStack while the loop
            // runs.
            var list=navigation.NavigationStack.ToList();


            var count = list.Count;
            // Removes from the top down and stops before index 0; with pages A,B,C it removes C,
            // then B, and keeps A.
            for(var i=0;i<count-1;i++)
            {
                var page = list[count - 1 - i];
                navigation.RemovePage(page);
            }


        }


        public static async Task PushModalAsync(INavigation navigation, Page page, bool animate = true)
        {
            if (_navigating_reset)
            {
                _navigating_reset = false;
                _navigating = false;
            }
            if (_navigating)
            {
                _navigating_reset = true;
                return;
            }

            _navigating = true;
            // Nothing catches a failure here, so the flag stays set until Unlock or the reset path
            // clears it.
            await navigation.PushModalAsync(page, animate);
            _navigating = false;
        }

        public static async Task PopAsync(INavigation navigation)
        {
            if (_navigating_reset)
            {
                _navigating_reset = false;
                _navigating = false;
            }
            if (_navigating)
            {
                _navigating_reset = true;
                return;
            }

            _navigating = true;

            await navigation.PopAsync();
            _navigating = false;
        }
    }
}
