/*
 * Drives a camera preview page whose filters include grayscale and colour negative modes, bound to
 * the shared MainVModel instance. The constructor restores display mode, gamma, colour preset and
 * filter from Settings, and the tap handlers write each of them back whenever they change it.
 * Startup runs the camera permission check and then either resumes the renderer or raises a
 * warning. A one-second lock absorbs repeated Startup calls. Appearing and tab activation
 * subscribe to "Settings" messages, and an "Apply" message reruns the check. Disappearing and tab
 * deactivation send "HardPause" and unsubscribe.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Forms.Controls;
using NorvoNia.Main;
using NorvoNia.Pages;
using NorvoNia.UI;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Forms.Content.Camera
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentCameraNegative : IncludedContent
    {
        private bool _IsDebug;

        public bool IsDebug
        {
            get { return _IsDebug; }
            set
            {
                if (_IsDebug != value)
                {
                    _IsDebug = value;
                    OnPropertyChanged();
                }
            }
        }

        private MainVModel Model { get; set; }

        /// <summary>
        /// Attached to Camera.PropertyChanged in the constructor. A Filter change re-raises
        /// IconEffect, so the icon follows the filter even when Filter is set somewhere other than
        /// SetEffect.
        /// </summary>
        private void OnCameraOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == nameof(CameraPreview.Filter))
            {
                OnPropertyChanged(nameof(IconEffect));
            }

        }

        /// <summary>
        /// Returns an image resource name: both grayscale filters get the coloured image and every
        /// other filter gets the plain one. It returns an empty string while Camera is null.
        /// </summary>
        public string IconEffect
        {
            get
            {
                if (Camera == null)
                    return string.Empty;

                switch (Camera.Filter)
                {
                    case CameraEffect.Grayscale:
                    case CameraEffect.GrayscaleNegative:
                        return "Svg.imagecolored.svg";
                    default:
                        return "Svg.image.svg";
                }
            }
        }


        /// <summary>
        /// The handler is detached before Destroy so that later Camera property changes no longer
        /// reach this view. Camera must be non-null here.
        /// </summary>
        public override void Dispose()
        {
            Camera.PropertyChanged -= OnCameraOnPropertyChanged;

            Camera.Destroy();
            base.Dispose();
        }

        public void EnableGeo()
        {

        }


        /// <summary>
        /// Set when Startup begins and cleared by a timer one second later. A call inside that
        /// second returns at once, so if OnAppearing and a "Settings" Apply message both fire
        /// together, the permission check runs only once.
        /// </summary>
        private bool lockStartup = false;

        public void Startup()
        {
            if (lockStartup)
            {
                return;
            }

            lockStartup = true;
            try
            {


                // The first callback runs when permissions are granted: it clears the warning,
                // enables the camera and sends "Resume". It then either requests a location when
                // Geotag is on, or marks location detection as unavailable.
                CameraPreview.CheckPermissions(() =>
                    {

                        PermissionsWarning = false;
                        Camera.IsEnabled = true;
                        Camera.CommandToRenderer = "Resume";

                        if (Camera.Geotag)
                        {
                            Camera.CommandGetLocation.Execute(null);
                        }
                        else
                        {
                            Camera.CanDetectLocation = false;
                        }


                    }, () =>
                    {

                        // The second callback is the denied path: the camera stays disabled and
                        // PermissionsWarning shows the warning through its binding.
                        Camera.IsEnabled = false;
                        PermissionsWarning = true;

                    }
                );


            }
            catch (Exception e)
            {
                // Exceptions from the check are only written to the console and are not rethrown.
                // The finally block still schedules the unlock.
                Console.WriteLine(e);

            }
            finally
            {
                // Returning false makes the timer fire once, so the lock is released exactly one
                // second after this call.
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockStartup = false;

                    return false;
                });
            }
        }


        /// <summary>
        /// Each read builds a new Command whose execution goes through Startup, so it shares the
        /// same one-second lock.
        /// </summary>
        public ICommand CommandCheckPermissions
        {
            get
            {
                return new Command(context =>
                {
                    Startup();
                });
            }
        }

        /// <summary>
        /// InitializeComponent and Init run before Camera and Settings are touched. Any failure in
        /// this setup is logged and rethrown, so the view is never constructed half-configured.
        /// </summary>
        public ContentCameraNegative(PageEnhancedNav daddy)
        {
            try
            {
                InitializeComponent();
                Init(daddy);
                Model = InstancedBaseModel<MainVModel>.Instance;

                BindingContext = Model;

                // Stored integers are cast straight to the enums. The defaults of 2 for display
                // mode, 1.0 for gamma and 0 for the preset apply on first run.
                Camera.DisplayMode = (StretchModes)Settings.Current.GetValueOrDefault("CameraDisplayMode", 2);
                var gamma = Settings.Current.GetValueOrDefault("CameraGamma", 1.0);
                SetGamma(gamma);
                Camera.ColorPreset = Settings.Current.GetValueOrDefault("CameraColorPreset", 0);

                // Subscribing before SetEffect means the restored filter also raises IconEffect.
                // SetEffect then writes the filter back to Settings.
                Camera.PropertyChanged += OnCameraOnPropertyChanged;
                
                var filter = (CameraEffect)Settings.Current.GetValueOrDefault("CameraFilter", 2);
                SetEffect(filter);
                
                
            }
            catch (Exception exc)
            {
                App.Logger.Error(GetType().Name, exc);
                throw;
            }

            Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_info_circle);
            Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right1, true);
        }

        /// <summary>
        /// Shows the help text before the base handler runs.
        /// </summary>
        public override void OnRightIcon1Clicked()
        {
            Core.ShowHelp(ResStrings.CameraHelp);

            base.OnRightIcon1Clicked();
        }

        /// <summary>
        /// Only subscribes to messages. Unlike OnAppearing, it does not run the permission check,
        /// and it skips subscribing when Daddy is null.
        /// </summary>
        public override void OnTabActivated()
        {

            base.OnTabActivated();

            if (Daddy == null)
            {
                return;
            }

            Subscribe();


        }
        
        /// <summary>
        /// Runs Startup when the page is not hosted in tabs, or when it is the active tab. An
        /// inactive tab or a null Daddy does nothing.
        /// </summary>
        private void CheckPermissions()
        {
            if (Daddy == null)
            {
                return;
            }

            if (!Daddy.IsInTabs)
            {
                CommandCheckPermissions.Execute(null);
                return;
            }
            if (Daddy.ActiveTab)
            {
                CommandCheckPermissions.Execute(null);
            }

        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            CheckPermissions();
            Subscribe();

        }

        /// <summary>
        /// Guards Subscribe, because both OnAppearing and OnTabActivated call it. Unsubscribe
        /// clears the flag so the next activation can subscribe again.
        /// </summary>
        private bool _subscribed;

        private void Subscribe()
        {
            if (!_subscribed)
            {
                _subscribed = true;
                MessagingCenter.Subscribe<Messager, string>(this, "Settings", async (sender, arg) =>
                {
                    if (arg == "Apply")
                    {
                        CheckPermissions();

                    }
                });
            }
        }

        private void Unsubscribe()
        {
            _subscribed = false;
            MessagingCenter.Unsubscribe<Messager, string>(this, "Settings");
        }

        /// <summary>
        /// Pauses the renderer, forces a collection and drops the "Settings" subscription so Apply
        /// messages stop rechecking permissions while the tab is hidden.
        /// </summary>
        public override void OnTabDisactivated()
        {
            base.OnTabDisactivated();

            Camera.CommandToRenderer = "HardPause";

            GC.Collect();

            Unsubscribe();

        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();

            // With a null Daddy the method returns before pausing, so the camera and the
            // subscription are left as they were.
            if (Daddy == null) return;


            Camera.CommandToRenderer = "HardPause";

            GC.Collect();

            Unsubscribe();

        }

        #region Bindable Props

        private bool _ShowSettings;
        /// <summary>
        /// ShowPresets is raised too because its getter returns false whenever ShowSettings is
        /// false.
        /// </summary>
        public bool ShowSettings
        {
            get { return _ShowSettings; }
            set
            {
                if (_ShowSettings != value)
                {
                    _ShowSettings = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(ShowPresets));
                }
            }
        }

        private bool _PermissionsWarning;
        public bool PermissionsWarning
        {
            get { return _PermissionsWarning; }
            set
            {
                if (_PermissionsWarning != value)
                {
                    _PermissionsWarning = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gives a short label for each negative filter and an empty string for any other filter.
        /// The setter ignores its value.
        /// </summary>
        public string ModeDesc
        {
            get
            {
                switch (Camera.Filter)
                {
                    case CameraEffect.GrayscaleNegative:
                        return "ЧБ";

                    case CameraEffect.ColorNegativeAuto:
                        return "Авто";

                    case CameraEffect.ColorNegativeManual:
                        return "Вручную";

                    default:
                        return "";
                }
            }
            set { }
        }

        #endregion

        #region Events

        private void OnTapped_Capture(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            Camera.CommandToRenderer = "TakePicture";
        }

        /// <summary>
        /// Waits for the location refresh, given 500, before sending "TakePictureHigh", so the
        /// capture follows the refresh. The plain capture handler sends "TakePicture" without
        /// waiting.
        /// </summary>
        private async void OnTapped_Capture2(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            await Camera.RefreshLocation(500);
            Camera.CommandToRenderer = "TakePictureHigh";
        }

        /// <summary>
        /// True only in manual colour negative mode with no picker active. SetEffect raises its
        /// change, but the PickerMode assignments in the reset handlers do not.
        /// </summary>
        public bool ShowPickers
        {
            get
            {
                return Camera.Filter == CameraEffect.ColorNegativeManual && Camera.PickerMode == CameraPickerMode.None;
            }
        }

        private void OnTapped_Reset(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            SetGamma(1);
        }

        /// <summary>
        /// Cycles through the filters. Either colour negative mode goes to grayscale negative.
        /// Grayscale negative goes to auto when ColorPreset is 0 and to manual otherwise. Any other
        /// filter, such as Grayscale, resets the black colour and goes to auto.
        /// </summary>
        private void OnTapped_Filter(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            if (Camera.Filter == CameraEffect.ColorNegativeAuto || Camera.Filter == CameraEffect.ColorNegativeManual)
            {
                SetEffect(CameraEffect.GrayscaleNegative);
            }
            else
            if (Camera.Filter == CameraEffect.GrayscaleNegative)
            {
                if (Camera.ColorPreset == 0)
                {
                    SetEffect(CameraEffect.ColorNegativeAuto);
                }
                else
                {
                    SetEffect(CameraEffect.ColorNegativeManual);
                }

            }
            else
            {
                Camera.BlackColor = Color.Black;
                SetEffect(CameraEffect.ColorNegativeAuto);
            }
        }

        /// <summary>
        /// Holds the presets flag, which is only reported while ShowSettings is true.
        /// </summary>
        private bool _ShowPresets;
        public bool ShowPresets
        {
            get
            {
                if (!ShowSettings)
                    return false;

                return _ShowPresets;
            }
            set
            {
                if (_ShowPresets != value)
                {
                    _ShowPresets = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Presets are shown for the auto, manual and Debug filters. The three dependent properties
        /// are raised and the filter is persisted as an int.
        /// </summary>
        protected void SetEffect(CameraEffect value)
        {
            Camera.Filter = value;

            if (value == CameraEffect.ColorNegativeAuto || value == CameraEffect.ColorNegativeManual || value == CameraEffect.Debug)
            {
                ShowPresets = true;
            }
            else
            {
                ShowPresets = false;
            }

            OnPropertyChanged(nameof(ModeDesc));
            OnPropertyChanged(nameof(ShowPickers));
            OnPropertyChanged(nameof(IconEffect));

            Settings.Current.AddOrUpdateValue("CameraFilter", (int)Camera.Filter);

        }


        /// <summary>
        /// A preset of 0 becomes 1, and any other value becomes 0. The preset is persisted first
        /// and then selects the filter: 1 gives manual and 0 gives auto. Tapping it therefore also
        /// leaves any grayscale mode.
        /// </summary>
        private void OnTapped_Preset(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            if (Camera.ColorPreset == 0)
            {
                Camera.ColorPreset = 1;
            }
            else
            {
                Camera.ColorPreset = 0;
            }

            Settings.Current.AddOrUpdateValue("CameraColorPreset", Camera.ColorPreset);

            if (Camera.ColorPreset == 1)
            {
                SetEffect(CameraEffect.ColorNegativeManual);
            }
            else
            {
                SetEffect(CameraEffect.ColorNegativeAuto);
            }
        }


        private void OnTapped_Switch(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            if (Camera.Position == CameraPosition.Front)
            {
                Camera.Position = CameraPosition.Back;
            }
            else
            {
                Camera.Position = CameraPosition.Front;
            }
        }

        /// <summary>
        /// Each pick handler only sends a command string. The matching reset clears PickerMode and
        /// restores the default colour.
        /// </summary>
        private void OnTapped_PickBlack(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            Camera.CommandToRenderer = "PickColor";
        }

        private void OnTapped_PickWhite(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            Camera.CommandToRenderer = "PickColorWhite";
        }

        private void OnTapped_ResetBlack(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            Camera.PickerMode = CameraPickerMode.None;
            Camera.BlackColor = Color.Black;

        }

        private void OnTapped_ResetWhite(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            Camera.PickerMode = CameraPickerMode.None;
            Camera.WhiteColor = Color.White;
        }

        /// <summary>
        /// Fit becomes Fill, and every other mode, including a restored non-Fit value, becomes Fit.
        /// The new mode is persisted.
        /// </summary>
        private void OnTapped_Screen(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            if (Camera.DisplayMode == StretchModes.Fit)
            {
                Camera.DisplayMode = StretchModes.Fill;
            }
            else
            {
                Camera.DisplayMode = StretchModes.Fit;
            }

            Settings.Current.AddOrUpdateValue("CameraDisplayMode", (int)Camera.DisplayMode);
        }

        private bool _ShowReset;
        public bool ShowReset
        {
            get { return _ShowReset; }
            set
            {
                if (_ShowReset != value)
                {
                    _ShowReset = value;
                    OnPropertyChanged(nameof(ShowReset));
                }
            }
        }

        /// <summary>
        /// ShowReset is false only when the gamma equals exactly 1, which OnTapped_Reset sets. The
        /// plus and minus handlers step by 0.1 with no bound applied here. For example, 1.0 plus
        /// one step gives 1.1 and shows the reset button.
        /// </summary>
        private void SetGamma(double value)
        {

            Camera.Gamma = value;

            if (value == 1)
                ShowReset = false;
            else
                ShowReset = true;

            Settings.Current.AddOrUpdateValue("CameraGamma", Camera.Gamma);

        }

        private void OnTapped_Plus(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            SetGamma(Camera.Gamma + 0.1);
        }

        private void OnTapped_Minus(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            SetGamma(Camera.Gamma - 0.1);

        }

        private void OnTapped_Close(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            ShowSettings = false;
        }

        private void OnTapped_Settings(object sender, NorvoNia.Touch.TapEventArgs e)
        {
            ShowSettings = true;
        }

        #endregion

        /// <summary>
        /// Divides the main display width by Core.DisplayDensity and compares the result with 390.
        /// For example, a width of 1080 with DisplayDensity 3 gives 360, so the spacing is 20.
        /// </summary>
        public double ButtonsSpacing
        {
            get
            {
                if (DeviceDisplay.MainDisplayInfo.Width / Core.DisplayDensity < 390)
                {
                    return 20;
                }
                else
                {
                    return 30;
                }
            }
        }

    }
}
