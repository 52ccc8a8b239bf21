/*
 * Shows a popup message page whose OK button and background taps close it and report a boolean to
 * the caller's callback. Both paths go through DismissDialog, which pops the top popup before
 * invoking the callback. The constructor takes options that decide whether background taps dismiss
 * and whether the back button closes the app.
 */
using NorvoNia.Main;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using NorvoNia.Touch;
using NorvoNia.Utils;
using NorvoNia.Xam;
using static NorvoNia.Xam.CoreBase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupResultView : PopupPage
    {
        private string _title = "";
        public string Message
        {
            get { return _title; }
            set {
                if (_title != value)
                {
                    _title = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public Action<bool> Callback
        {
            get;
            set;
        }

        MainVModel Model
        {
            get;
            set;
        }

        public PopupResultView(Action<bool> callback
            , string message
            , string yes = null
            , string no = null
            , bool showNo = true
            , bool disableBackgroundclick = false
            , bool quitOnBackPressed = false)
        {
            InitializeComponent();

            // BindingContext is set to the shared model and then replaced by the page itself
            // below. XAML bindings therefore resolve against this page, for example to Message.
            Model = InstancedBaseModel<MainVModel>.Instance;
            BindingContext = Model;

            cMessage.Text = message;
            DisableBackgroundClick = disableBackgroundclick;
            QuitOnBackPressed = quitOnBackPressed;
            Message = message;
            Callback = callback;
            BindingContext = this;
        }
        /// <summary>
        /// When background clicks are allowed, this returns false. Otherwise the base
        /// implementation decides.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            if (!DisableBackgroundClick)
                return false;

            return base.OnBackgroundClicked();
        }

        public bool DisableBackgroundClick { get; set; }
        public bool QuitOnBackPressed { get; set; }

        protected override bool OnBackButtonPressed()
        {
            if (QuitOnBackPressed)
                Native.CloseApp();

            return base.OnBackButtonPressed();
        }

        async void OnCLicked_OK(object sender, EventArgs e)
        {
            await DismissDialog(true);
        }

        /// <summary>
        /// Pop failures are swallowed, so the callback still runs even if the popup could not be
        /// removed. Callback must be non-null.
        /// </summary>
        private async Task DismissDialog(bool ret)
        {
            try
            {
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
            }
            catch (Exception ex)
            {
            }

            Callback.Invoke(ret);
        }

        /// <summary>
        /// A background tap reports false, unless background dismissal is disabled, in which case
        /// it does nothing.
        /// </summary>
        private async void Grid_OnDown(object sender, XamTapEventArgs xamTapEventArgs)
        {
            if (DisableBackgroundClick)
                return;

            await DismissDialog(false);
        }

        /// <summary>
        /// This grid handler reports true, the same as the OK button.
        /// </summary>
        async void OnDown_Grid(object sender, DownUpEventArgs e)
        {
            await DismissDialog(true);
        }
    }
}
