/*
 * Builds the compiled XAML loading page; the appearing override always runs the base handler
 * first.
 */
using NorvoNia;
using FFImageLoading;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TransitionPage : ContentPage
	{
       public Type pagetype;


        public bool IsLoading = true;
        public bool once = true;
        public TransitionPage()
		{
			InitializeComponent();
		}
 

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // once starts true, so this returns unless other code resets it to false before the
            // page appears.
            if (once)
                return;

            once = true;
        }
	}
}
