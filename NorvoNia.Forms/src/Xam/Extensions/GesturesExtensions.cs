/*
 * Briefly blocks taps on a view. Outside iOS it makes the view input-transparent and lowers its
 * opacity by reduceOpacity, then restores both after the given milliseconds. With the defaults,
 * opacity 1.0 becomes 0.85 for 1.5 seconds.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NorvoNia.Xam.Extensions
{
    public static class GesturesExtensions
    {
        public static void DisableSpamClicks(this View This, int milliseconds = 1500, double reduceOpacity = 0.15)
        {
            if (Device.RuntimePlatform== Device.iOS)
                return;

            // Captured before dimming so the restore returns to this value.
            var thisOpacity = This.Opacity;

            Device.BeginInvokeOnMainThread(() =>
            {
                This.InputTransparent = true;
                This.Opacity = thisOpacity-reduceOpacity;
                Task.Delay(1).Wait();
            });

            Device.StartTimer(TimeSpan.FromMilliseconds(milliseconds), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    This.InputTransparent = false;
                    This.Opacity = thisOpacity;
                    Task.Delay(1).Wait();
                });
                return false;
            });
        }
    }
}
