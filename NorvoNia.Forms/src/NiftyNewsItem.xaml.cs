/*
 * Code-behind for a feed card whose XAML lays out bound text, a tinted share icon and a picture,
 * and routes their events to the handlers here.
 */
using NorvoNia.Specials;
using FFImageLoading.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyNewsItem : ContentView
    {
        public NiftyNewsItem()
        {
            // Builds the XAML tree and hooks its Error, Success and Tapped events to the handlers
            // below.
            InitializeComponent();
        }

        void Card_OnError(object sender, CachedImageEvents.ErrorEventArgs e)
        {
        }
        void CachedImage_OnSuccess(object sender, CachedImageEvents.SuccessEventArgs e)
        {
        }

        private void News_Touch_ShareIconTap(object sender, EventArgs e)
        {
            
        }

        
    }
}
