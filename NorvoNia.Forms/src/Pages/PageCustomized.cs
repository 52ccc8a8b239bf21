/*
 * A page whose constructor sets the page background colour and a gradient navigation bar. It
 * replaces the drawer menu icon with a close image loaded from embedded resources as the left
 * icon.
 */
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Services;
using NorvoNia.Xam;
using NorvoNia.Touch;
using FFImageLoading.Transformations;
using NorvoNia.Framework;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Microsoft.CSharp;

namespace NorvoNia.Pages
{
    public class PageCustomized : PageEnhancedNav
    {
        public PageCustomized() : base()
        {
            BackgroundColor = BackColors.Page;
            UseNavGradient = true;
        }
        protected override void SetDrawerMenuIcon()
        {
            LeftIcon1Source = "resource://NorvoNia.Forms.Images.Navbar.close3a.png";
        }
    }
}
