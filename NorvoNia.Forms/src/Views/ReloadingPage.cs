/*
 * A black page that sends one "LoaderOver" message from Messager.Notify a second after it is
 * built, because the timer callback returns false and stops the timer.
 */
using System;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using NorvoNia.Xam;


namespace NorvoNia.Views
{
    public class ReloadingPage : ContentPage
    {
        public ReloadingPage()
        {
            BackgroundColor = Color.Black;
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                MessagingCenter.Send(Messager.Notify, "LoaderOver", "");
                return false;
            });
        }
    }
}
