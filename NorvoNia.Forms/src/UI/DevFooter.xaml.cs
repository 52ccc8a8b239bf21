using System;
using NorvoNia.Forms.Common.ResX;
using static NorvoNia.Xam.CoreBase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevFooter : StackLayout
    {
        public DevFooter()
        {
            // Runs first because it creates txtAppVersion and txtDev, which the next lines fill.
            InitializeComponent();
            // A native version of 1.2 yields ", v1.2", so both labels get the leading comma.
            String ver = ", v" + global::NorvoNia.Xam.CoreBase.Native.GetAppVersion();
            txtAppVersion.Text = ver;
            txtDev.Text = ResStrings.Settings_Copyright + ver;
        }

        private void NorvoNia_OnTapped(object sender, EventArgs e)
        {
        }
    }
}
