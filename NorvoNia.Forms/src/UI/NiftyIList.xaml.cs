/*
 * Code-behind for a XAML-defined content view; the constructor only loads the compiled XAML markup
 * through InitializeComponent.
 */
using System;
using NorvoNia.Xam;
using NorvoNia.Xam.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;
using EventArgs = System.EventArgs;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyIList : ContentView
    {
        public NiftyIList()
        {
            InitializeComponent();
        }
    }
}
