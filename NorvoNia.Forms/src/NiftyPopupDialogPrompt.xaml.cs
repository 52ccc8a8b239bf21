/*
 * Shows a yes/no prompt popup on top of the shared dialog base. The constructor stores the
 * message, callback and click and back-button flags, binds the view to itself, and optionally
 * relabels or hides the buttons. The OK button passes true to DismissDialog. Cancel and background
 * taps pass false.
 */
using System;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NiftyPopupDialogPrompt : NiftyPopupDialogBase
    {
        public NiftyPopupDialogPrompt(Action<bool> callback, string message,string yes=null,string no=null,bool showNo=true,bool disableBackgroundclick=false, bool quitOnBackPressed = false)
        {
            InitializeComponent();

            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;
            Message = message;
            Callback = callback;
            // Binding to itself makes the XAML bindings resolve against this instance's
            // properties.
            BindingContext = this;
            // A null or empty label keeps the button text defined in the XAML.
            if (!string.IsNullOrEmpty(yes))
                btnYes.Text = yes;
            if (!string.IsNullOrEmpty(no))
                btnNo.Text = no;
            if (!showNo)
                btnNo.IsVisible = false;
        }
        
        
        async void OnCLicked_Cancel(object sender, EventArgs e)
        {
            await DismissDialog(false);
        }

        async void OnCLicked_OK(object sender, EventArgs e)
        {
            await DismissDialog(true);
        }

        async void OnDown_Background(object sender, DownUpEventArgs e)
        {
            // With background clicks disabled, the tap is ignored and the dialog stays open.
            if (DisableBackgroundClick)
                return;
            await DismissDialog(false);
        }
    }
}
