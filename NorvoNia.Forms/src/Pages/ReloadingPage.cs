/*
 * Black placeholder page that sends the "LoaderOver" message one second after it is constructed.
 * It calls Core.Current.FastBootsrap only on its first appearance.
 */
using System;
using NorvoNia.Framework;
using NorvoNia.Specials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace NorvoNia.Pages
{
    public class ReloadingPage : ContentPage
    {
	    bool once = false;

	    public ReloadingPage()
	    {
		    BackgroundColor = Color.Black;
		    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
		    {
			    MessagingCenter.Send<Xam.Messager, string>(Xam.Messager.Notify, "LoaderOver", "");
				// Returning false stops the timer, so the message is sent only once.
				return false;
			}
			);
	    }

	    protected override void OnAppearing()
	    {
		    base.OnAppearing();
			
		    // The once flag keeps later appearances from bootstrapping again.
		    if(once)
			    return;

		    Core.Current.FastBootsrap();
		   
		   
		    once = true;
	    }
    }
}
