// Stand-in for Xamarin.Essentials.MainThread: the main thread is the one that runs the host's loop, reached through
// Xamarin.Forms' Device, whose platform services the host sets.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                Device.BeginInvokeOnMainThread(action);
        }
    }
}
