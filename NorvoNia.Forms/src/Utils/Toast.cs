using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Utils
{
    public enum ToastPosition
    {
        Bottom
    }

    /// <summary>
    /// A short text shown for a moment over the app, not taking input: the platform shows it
    /// through INativeTasks task "showToast" (text, long duration).
    /// </summary>
    public static class Toast
    {
        public static void ShortMessage(string message)
        {
            Show(message, false);
        }

        /// <summary>
        /// Bottom is the platform's own place for a toast.
        /// </summary>
        public static void LongMessage(string message, ToastPosition position)
        {
            Show(message, true);
        }

        static void Show(string message, bool longDuration)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                CoreBase.Native?.ExecuteTask("showToast", message, longDuration);
            });
        }
    }
}
