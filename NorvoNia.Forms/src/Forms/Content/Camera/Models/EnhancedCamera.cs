/*
 * Runs an action on the UI thread: inline when already there, otherwise queued without waiting for
 * it.
 */
using System;

namespace NorvoNia.Forms.Content.Camera.Models
{
    public static class EnhancedCamera
    {
        public static void ExecuteOnMainThread(Action action)
        {
            if (Xamarin.Essentials.MainThread.IsMainThread)
                action();
            else 
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(action);
        }
    }

}
