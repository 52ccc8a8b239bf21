using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamarinX;
using System.IO;
using NorvoNia.Forms.Controls;
using NorvoNia.Forms.Controls.Skia;
using SkiaSharp;
using Image = Xamarin.Forms.Image;
#if __IOS__
using MobileCoreServices;
#endif
#if NETFX_CORE || WINDOWS_UWP
#endif
using NorvoNia.Framework;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Forms.Models;
using NorvoNia.Main;
using NorvoNia.Pages;
using NorvoNia.Specials.Extensions;
using NorvoNia.Touch;
using NorvoNia.UI;
using NorvoNia.Xam;
using FFImageLoading.Work;
using Device = Xamarin.Forms.Device;
using Newtonsoft.Json;

namespace NorvoNia.Forms.Content.Camera
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentCameraZoom
    {
        #region ----- Presets & Viewport -----

        public NiftyObservableCollection<PresetViewport> PresetFrames { get; } =
            new NiftyObservableCollection<PresetViewport>();

        public ICommand CommandCheckPermissions
        {
            get
            {
                return new Command((context) => { Startup(); });
            }
        }


        private string _ZoomDesc = "1x";

        private void OnTapped_CapturePhoto(object sender, TapEventArgs e)
        {
            if (Camera.IsTakingPhoto)
                return;

            Task.Run(async () =>
            {
                await Camera.RefreshLocation(500);               
                
                SKBitmap bitmap = await Camera.PlatformRenderer.TakePictureForSkia();
                if (bitmap != null)
                {
                    int minDimesion = System.Math.Min(Camera.CaptureWidth, Camera.CaptureHeight);
                    double captureScale = 1;
                    if (Camera.CaptureWidth == minDimesion)
                        captureScale = (double) minDimesion /
                                       (double) Camera.PreviewHeight *
                                       ViewportFrames.Density *
                                       Camera.ViewportScale;
                    else
                        captureScale = (double) minDimesion /
                                       (double) Camera.PreviewWidth *
                                       ViewportFrames.Density *
                                       Camera.ViewportScale;

                    double zoomCapturedPhotoX = Camera.TextureScale;
                    double zoomCapturedPhotoY = Camera.TextureScale;

                    try
                    {
                        var added = await ViewportFrames.RenderOverPhoto(bitmap,
                            captureScale,
                            captureScale,
                            Camera.PreviewWidth,
                            Camera.PreviewHeight,
                            zoomCapturedPhotoX,
                            zoomCapturedPhotoY,
                            Camera.SavedRotation);
                        if (added != null)
                        {
                            var genFilename = GenerateJpgFileName();
                            Camera.IsTakingPhoto = false;
                            bool resJpg = await Camera.PlatformRenderer.SaveJpgStreamToGallery(added,
                                genFilename,
                                Camera.SavedRotation,
                                null);
                            added.Dispose();

                            if (resJpg)
                            {
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                    finally
                    {
                        Camera.IsTakingPhoto = false;
                    }
                }

                Camera.IsTakingPhoto = false;
            }).ConfigureAwait(false);
        }

        private void CapturePhoto()
        {
            Camera.CaptureLocation = CaptureLocationType.Gallery;

            int minDimesion = System.Math.Min(Camera.CaptureWidth, Camera.CaptureHeight);
            double rescaleCanvas = 1;
            double captureScale = 1;
            if (Camera.CaptureWidth == minDimesion)
            {
                captureScale = (double) minDimesion / (double) Camera.PreviewHeight;
                rescaleCanvas = captureScale *
                                ViewportFrames.Density *
                                Camera.ViewportScale;
            }
            else
            {
                captureScale = (double) minDimesion / (double) Camera.PreviewWidth;
                rescaleCanvas = captureScale *
                                ViewportFrames.Density *
                                Camera.ViewportScale;
            }

            double zoomCapturedPhotoX = Camera.TextureScale;
            double zoomCapturedPhotoY = Camera.TextureScale;

            Task.Run(async () =>
            {
                try
                {
                    var added = await ViewportFrames.RenderOverPhoto(Camera.SavedFilename,
                        rescaleCanvas,
                        rescaleCanvas,
                        Camera.PreviewWidth,
                        Camera.PreviewHeight,
                        zoomCapturedPhotoX,
                        zoomCapturedPhotoY,
                        Camera.SavedRotation);
                    var originalFile = Camera.SavedFilename;

                    if (added != null)
                    {
                        var genFilename = GenerateJpgFileName();
                        Camera.IsTakingPhoto = false;
                        bool resJpg = await Camera.PlatformRenderer
                            .SaveJpgStreamToGallery(added, genFilename, Camera.SavedRotation, originalFile);
                        File.Delete(originalFile);
                        added.Dispose();
                        if (resJpg)
                        {
                            return;
                        }
                    }
                    File.Delete(originalFile);

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                finally
                {
                    Camera.IsTakingPhoto = false;
                }
            }).ConfigureAwait(false);
        }

        public static string GenerateJpgFileName()
        {
            var date = $"{DateTime.Now:MM/dd/yyyy HH:mm:ss}{filenamesCounter}";
            var namingFolder = $"viewfinder-{date.Replace("/", "").Replace(":", "").Replace(" ", "").Replace(",", "").Replace(".", "").Replace("-", "")}.jpg";
            filenamesCounter++;
            return namingFolder;
        }

        /// <summary>
        /// Initialize viewfinder overlay
        /// </summary>
        public void InitializeFramesOverlay()
        {
            var labelPreset = new SkiaLabel
            {
                TypeFace = ViewportFrames.TypeFace,
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(28),
                TextColor = Color.GreenYellow,
                TextStrokeColor = Color.FromHex("#99003300"),
                RotateLayoutParameters = false
            };
            
            var labelFocal = new SkiaLabel
            {
                TypeFace = ViewportFrames.TypeFace,
                Text = $"{CurrentFocalLengthPreset:0} mm",
                FontSize = 14,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(28),
                TextColor = Color.GreenYellow,
                TextStrokeColor = Color.FromHex("#99003300"),
                RotateLayoutParameters = false
            };
            
            var labelAdjust = new SkiaLabel
            {
                TypeFace = ViewportFrames.TypeFace,
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(28),
                TextStrokeColor = Color.FromHex("#99003300"),
                RotateLayoutParameters = false
            };
            
            var labelWarning = new SkiaLabel
            {
                TypeFace = ViewportFrames.TypeFace,
                Text = ResStrings.NoLensAdded.ToUpper(),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(28),
                TextColor = Color.Red,
                TextStrokeColor = Color.FromHex("#99330000"),
                RotateLayoutParameters = true
            };

            ViewportFrames.RenderOverlay = (info, canvas, scale, sensor) =>
            {
                labelPreset.SensorRotation = sensor;
                labelFocal.SensorRotation = sensor;
                
                labelPreset.Text = CurrentFormat?.Title??"";
                labelFocal.Text = $"{CurrentFocalLengthPreset:0} mm";
                labelPreset.Render(info, canvas, (float)scale);
                labelFocal.Render(info, canvas, (float)scale);
                if (!ViewportFrames.ItemsSource.Any())
                {
                    labelWarning.SensorRotation = sensor;
                    labelWarning?.Render(info, canvas, (float) scale);
                }

                if (ShowSettings)
                {
                    labelAdjust.SensorRotation = sensor;
                    labelAdjust.Text = $"{ResStrings.Adjustment} {Camera.FocalLengthAdjustment:0} mm";
                    labelAdjust?.Render(info, canvas, (float)scale);
                }

            };
        }

        private void OnCameraOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Zoom")
            {
                ZoomDesc = $"{Camera.Zoom:0.0}x";
            }
            else if (e.PropertyName == "SavedFilename")
            {
                if (Camera.IsTakingPhoto)
                {
                    CapturePhoto();
                }
            }
            else if (e.PropertyName == "State")
            {
            }
            else if (e.PropertyName == "CameraDevice")
            {
                if (Camera.CameraDevice != null)
                {
                    SaveCameraDevice(Camera.CameraDevice);
                    Device.BeginInvokeOnMainThread((() =>
                    {
                        ApplyCurrentPreset();
                        InitializeFramesOverlay();
                    }));
                }
            }
            else if (e.PropertyName == "FocalLength")
            {
                UpdateFocalLength();
            }
            else if (e.PropertyName == "Filter")
            {
                OnPropertyChanged(nameof(IconEffect));
            }
        }

        /// <summary>
        /// Builds viewport frames for the current preset
        /// </summary>
        public void ApplyCurrentPreset()
        {
            if (Camera == null) return;

            if (Camera.CameraDevice == null) return;

            PresetFrames.SafeClear();
            CurrentFormat = App.ViewFinderData.GetPresetData(CurrentPreset);
            
            if (CurrentFormat == null || SelectedPresetInfo == null)
            {
                Console.WriteLine($"[CAMERA] Preset '{CurrentPreset}' not found!");
                return;
            }

            Camera.FocalLengthAdjustment = Settings.Current.GetValueOrDefault($"Adjustment_{CurrentFormat.Id}", 0d);

            foreach (var cameraFocalDistance in CurrentFormat.FocalDistances)
            {
                var preset = CurrentFormat.Clone();
                preset.FocalDistances=new []{cameraFocalDistance};

                if (Camera.CameraDevice.SensorWidth < Camera.CameraDevice.SensorHeight)
                {
                    var orientedHeight = preset.Height;
                    var orientedWidth = preset.Width;
                    preset.Height = orientedWidth;
                    preset.Width = orientedHeight;
                }

                var presetView = new PresetViewport()
                {
                    FrameColor = Color.Red
                };
                presetView.Init(preset);

                PresetFrames.Add(presetView);
            }

            UpdateFocalLength();
            ViewportFrames?.Update();
        }

        protected void SetEffect(CameraEffect value)
        {
            Camera.Filter = value;
            switch (value)
            {
                case CameraEffect.ColorNegativeManual:
                case CameraEffect.ColorNegativeAuto:
                    ShowPresets = true;
                    break;
                default:
                    ShowPresets = false;
                    break;
            }

            OnPropertyChanged(nameof(ModeDesc));
            OnPropertyChanged(nameof(ShowPickers));

            Settings.Current.AddOrUpdateValue($"{this.GetType().Name}_CameraFilter", (int)Camera.Filter);
        }

        private void OnTapped_Preset(object sender, TapEventArgs e)
        {
            if (Camera.ColorPreset == 0)
                Camera.ColorPreset = 1;
            else
                Camera.ColorPreset = 0;

            Settings.Current.AddOrUpdateValue("CameraColorPreset", Camera.ColorPreset);

            if (Camera.ColorPreset == 1)
                SetEffect(CameraEffect.ColorNegativeManual);
            else
                SetEffect(CameraEffect.ColorNegativeAuto);
        }

        private double lastCycledFrame = 0;

        public void CycleFrames(bool next = true)
        {
            if (PresetFrames == null || !PresetFrames.Any()) return;
            int curr = 0;

            var currFrame = PresetFrames.FirstOrDefault(x => x.Preset.FocalDistance == lastCycledFrame);
            if (currFrame != null)
            {
                curr = PresetFrames.IndexOf(currFrame);
                if (next)
                {
                    if ((PresetFrames.Count) > curr + 1)
                    {
                        curr++;
                    }
                    else
                    {
                        curr = 0;
                    }
                }
            }

            var newFrame = PresetFrames[curr];
            lastCycledFrame = newFrame.Preset.FocalDistance;

            Camera.FocalLength = lastCycledFrame * CurrentFormat.CropFactor - Camera.FocalLengthAdjustment;
            ViewportFrames?.Update();
        }

        public double CurrentFocalLengthPreset
        {
            get
            {
                if (Camera?.CameraDevice == null) return 0d;
                
                if (CurrentFormat == null || Camera.CameraDevice.SensorCropFactor == 0)
                    return Camera.FocalLengthAdjusted;
                return Camera.FocalLengthAdjusted/CurrentFormat.CropFactor;
            }
        }
        #endregion

        #region ----- Entry & exits -----

        private void ViewportFrames_OnOnInitialized(object sender, EventArgs e)
        {
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    CycleFrames(false);
                });
                return false;
            });
        }

        /// <summary>
        /// Checks permissions & restart camera
        /// </summary>
        public void Startup()
        {
            if (lockStartup) return;
            lockStartup = true;
            
            try
            {
                CameraPreview.CheckPermissions(() =>
                    {
                        PermissionsWarning = false;
                        Camera.IsEnabled = true;

                        Camera.CommandToRenderer = "Resume";
                        if (Camera.Geotag)
                            Camera.CommandGetLocation.Execute(null);
                        else
                            Camera.CanDetectLocation = false;
                    },
                    () =>
                    {
                        Camera.IsEnabled = false;
                        PermissionsWarning = true;
                    });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockStartup = false;
                    return false;
                });
            }
        }

        public void UpdateFocalLength()
        {
            OnPropertyChanged(nameof(CurrentFocalLength35mm));
            OnPropertyChanged(nameof(CurrentFocalLengthPreset));
        }

        private bool lockStartup;

        public override void Dispose()
        {
            Camera.PropertyChanged -= this.OnCameraOnPropertyChanged;
            Camera.Destroy();
            base.Dispose();
        }
        #endregion

        public ContentCameraZoom(PageEnhancedNav daddy)
        {
            try
            {
                Init(daddy);
                PresetsList = new List<string>();
                
                foreach (var preset in App.ViewFinderData.Presets)
                {
                    PresetsList.Add(preset.Title);
                }

                FogEnabled = Settings.Current.GetValueOrDefault($"{this.GetType().Name}_Fog", true);
                CurrentPreset = Settings.Current.GetValueOrDefault($"{this.GetType().Name}_Preset", "35");
                Model = InstancedBaseModel<MainVModel>.Instance;

                BindingContext = Model;
                InitializeComponent();
                ApplyCurrentPreset();

                Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_info_circle, -1);                
                Daddy.ToggleButtonVisibility(NavBar.ButtonType.Right1, true);

                var gamma = Settings.Current.GetValueOrDefault("CameraGamma", 1d);
                SetGamma(gamma);

                Camera.ColorPreset = Settings.Current.GetValueOrDefault("CameraColorPreset", 0);
                Camera.PropertyChanged += OnCameraOnPropertyChanged;

                var restoredMode = (CameraEffect) Settings.Current.GetValueOrDefault($"{this.GetType().Name}_CameraFilter", (int)CameraEffect.None);

                SetEffect(restoredMode);
                
                if(Device.RuntimePlatform == "iOS")
                {
                    var restoredDevice = RestoreSaveCameraDevice();
                    if(restoredDevice != null)
                    {
                        Camera.CameraDevice = restoredDevice;
                    }
                }

            }
            catch (Exception ex)
            {
                App.Logger.Error(GetType().Name, ex);
                throw;
            }
        }

        bool _subscribed;

        void Subscribe()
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

        void Unsubscribe()
        {
            _subscribed = false;
            MessagingCenter.Unsubscribe<Messager, string>(this, "Settings");
        }

        private void CheckPermissions()
        {
            if (Daddy == null) return;

            if (Daddy.IsInTabs)
            {
                if (Daddy.ActiveTab)
                {
                    CommandCheckPermissions.Execute(null);
                }
            }
            else
            {
                CommandCheckPermissions.Execute(null);
            }
        }

        public override void OnTabActivated()
        {
            base.OnTabActivated();
            if (Daddy == null) return;

            Subscribe();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            CheckPermissions();
            Subscribe();
        }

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
            if (Daddy == null) return;

            Camera.CommandToRenderer = "HardPause";
            GC.Collect();
            Unsubscribe();

        }
        #region ----- Special commands -----
        
        private void OnIndexChanged_PresetFilter(object sender, int e)
        {
            commandPickerComplete?.Execute(e);
        }

        private ICommand commandPickerComplete;

        #endregion

        #region ----- UI properties -----

        private bool _ShowReset;

        public bool ShowReset
        {
            get { return _ShowReset; }
            set
            {
                if (_ShowReset != value)
                {
                    _ShowReset = value;
                    OnPropertyChanged("ShowReset");
                }
            }
        }
        private List<string> _PresetsList;

        public List<string> PresetsList
        {
            get { return _PresetsList; }
            set
            {
                if (_PresetsList != value)
                {
                    _PresetsList = value;
                    OnPropertyChanged("PresetsList");
                }
            }
        }
        
        private ViewfinderPreset _SelectedPresetInfo;

        private ViewfinderPreset _editingPreset;

        public ViewfinderPreset SelectedPresetInfo
        {
            get { return _SelectedPresetInfo; }
            set
            {
                if (_SelectedPresetInfo != value)
                {
                    _SelectedPresetInfo = value;
                    OnPropertyChanged("SelectedPresetInfo");

                    OnPropertyChanged("ResultDesc");
                    OnPropertyChanged("ResultMs");
                }
            }
        }
        #endregion

        #region ----- Commands -----

        public override void OnRightIcon1Clicked()
        {
            Core.ShowHelp(ResStrings.CameraZoomHelp);
            base.OnRightIcon1Clicked();
        }

        public override void OnRightIcon2Clicked()
        {
            base.OnRightIcon2Clicked();
            StartEditPresets();
        }

        private void OnTapped_Settings(object sender, TapEventArgs tapEventArgs)
        {
            ShowSettings = true;
            CycleFrames(false);
        }

        private void OnTapped_Close(object sender, TapEventArgs e)
        {
            ShowSettings = false;
            CycleFrames(false);
        }

        #endregion

        #region ----- Primitive UI properties -----

        public string CurrentPreset
        {
            get { return _currentPreset; }
            set
            {
                if (_currentPreset != value)
                {
                    _currentPreset = value;
                    OnPropertyChanged("CurrentPreset");
                    Settings.Current.AddOrUpdateValue($"{this.GetType().Name}_Preset", value);

                    if (value != null)
                        SelectedPresetInfo = App.ViewFinderData.Presets
                            .FirstOrDefault(x => x.Id == value);
                }
            }
        }

        private bool _ShowPresets;

        public bool ShowPresets
        {
            get
            {
                if (!ShowSettings) return false;
                return _ShowPresets;
            }
            set
            {
                if (_ShowPresets != value)
                {
                    _ShowPresets = value;
                    OnPropertyChanged("ShowPresets");
                }
            }
        }

        private bool _FogEnabled;

        public bool FogEnabled
        {
            get { return _FogEnabled; }
            set
            {
                if (_FogEnabled != value)
                {
                    _FogEnabled = value;
                    OnPropertyChanged("FogEnabled");
                    Settings.Current.AddOrUpdateValue($"{this.GetType().Name}_Fog", value);
                }
            }
        }

        public string ZoomDesc
        {
            get { return _ZoomDesc; }
            set
            {
                if (_ZoomDesc != value)
                {
                    _ZoomDesc = value;
                    OnPropertyChanged("ZoomDesc");
                }
            }
        }

        private string _currentPreset;
        private CameraFormatWithLens _currentFormatWithLens;

        public CameraFormatWithLens CurrentFormat
        {
            get { return _currentFormatWithLens; }
            set
            {
                if (_currentFormatWithLens != value)
                {
                    _currentFormatWithLens = value;
                    OnPropertyChanged("CurrentFormat");
                }
            }
        }

        #endregion

        #region ----- Properties for intrinsic bindings -----

        public bool IsDebug
        {
            get { return _IsDebug; }
            set
            {
                if (_IsDebug != value)
                {
                    _IsDebug = value;
                    OnPropertyChanged("IsDebug");
                }
            }
        }
        private bool _IsDebug;

        private MainVModel Model { get; set; }

        public double ButtonsSpacing
        {
            get
            {
                if (Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Width / Core.DisplayDensity < 390)
                    return 20;
                return 30;
            }
        }

        #endregion

        #region ----- Indexers -----

        public double CurrentFocalLength35mm
        {
            get
            {
                if (Camera?.CameraDevice == null) return 0d;
                
                return Camera.FocalLengthAdjusted;
            }
        }

        #endregion
        
        public void SaveCameraDevice(CameraUnit unit)
        {
            Settings.Current.AddOrUpdateValue("CameraZoomDevice", JsonConvert.SerializeObject(unit));
            (Application.Current as App)?.SaveCameraDevice(unit);
        }

        public CameraUnit RestoreSaveCameraDevice()
        {
            try
            {
                var restored = Settings.Current.GetValueOrDefault("CameraZoomDevice", "");
                if (!string.IsNullOrEmpty(restored))
                {
                    var restoredCamera = JsonConvert.DeserializeObject<CameraUnit>(restored);
                    return restoredCamera;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return null;
        }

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
        
        public async void PickAndSetPreset()
        {
            OptionPresets.Clear();
            foreach (var preset in App.ViewFinderData.Presets.OrderByDescending(o => o.Id == CurrentPreset))
            {
                OptionPresets.Add(new OptionsListItem()
                {
                    Tag = preset.Id,
                    ActionDesc = preset.Title,
                    SwitchValue = preset.Id == CurrentPreset,
                    Switched = new Action<bool>((e) =>
                    {
                        CurrentPreset = preset.Id;
                        SelectedPresetInfo = preset;

                        ApplyCurrentPreset();
                        CycleFrames(false);
                        if (!ViewportFrames.ItemsSource.Any())
                        {
                            StartEditPresets();
                        }
                    })
                });
            }

            var pres = new OptionsPresenter(OptionPresets);
            var res = await pres.ShowGetOne(ResStrings.Format);
            if (res != null)
                res.Switched?.Invoke(true);
        }

        /// <summary>
        /// Opens the lens list of the selected preset for editing; the edited list is saved in the user presets.
        /// </summary>
        public void StartEditPresets()
        {
            _editingPreset = SelectedPresetInfo;
            if (_editingPreset == null)
                return;

            var lenses = _editingPreset.CameraLens.TagsToIntList(",")
                .Select(num => new OptionItem() { Id = $"{num}", Title = $"{num} mm" }).ToList();
            var editor = new EditableListView(new Command(context =>
            {
                _editingPreset.CameraLens = string.Join(",", ((IEnumerable<OptionItem>)context).Select(x => x.Id));
                App.ViewFinderData.SaveUserPresets(App.ViewFinderData.Presets);
                ApplyCurrentPreset();
                CycleFrames(false);
            }), string.Format(ResStrings.LensesFor, _editingPreset.Title), lenses);
            editor.ShowAsync();
        }

        public void EditPreset(ViewfinderPreset preset)
        {
            var buidList = new List<OptionItem>();
            List<FocalLengthItem> lenses = new List<FocalLengthItem>();
            foreach (int num in preset.CameraLens.TagsToIntList(","))
            {
                FocalLengthItem newitem = new FocalLengthItem()
                {
                    Title = $"{num} mm",
                    Id = $"{num}"

                };
                lenses.Add(newitem);
                buidList.Add(new OptionItem()
                {
                    Id = newitem.Id,
                    Title = newitem.Title
                });
            }

            var title = string.Format(ResStrings.LensesFor, preset.Title);

            Device.BeginInvokeOnMainThread(() =>
            {
                this.Daddy.ShowWithSlideCards(title, buidList, true,
                    async selection => { await DialogService.Toast("Selected id is " + selection.Id); });
            });
        }
    }
}
