/*
 * Shows a popup that waits for a "Wait" message from Messager; on "End" it stops listening, pauses
 * 500 ms, then closes all open popups.
 */
using System;
using System.Threading.Tasks;
using NorvoNia.Specials;
using NorvoNia.Xam;
using FFImageLoading.Transformations;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using StackLayout = Xamarin.Forms.StackLayout;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PopupWait : PopupPage
	{
		public PopupWait()
		{
			InitializeComponent();

			MessagingCenter.Subscribe<Messager, string>(this, "Wait", async (sender, arg) =>
			{
				if (arg is "End")
				{
					// Unsubscribing before the delay keeps a repeated "End" from starting a second
					// close.
					MessagingCenter.Unsubscribe<Messager, string>(this, "Wait");
					await Task.Delay(500);
					try
					{
						await PopupNavigation.Instance.PopAllAsync();
					}
					catch (Exception e)
					{
						// A failed close is only logged, not rethrown.
						Console.WriteLine(e);
					}
				}
			});
		}
	}
}
