/*
 * The live camera view the pages place as x:Name="Camera". The platform renderer
 * (ICameraViewRenderer) opens the camera when IsEnabled, follows the settings below by their
 * PropertyChanged names, obeys CommandToRenderer ("Resume", "HardPause", "TakePicture",
 * "TakePictureHigh", "Destroy", ...) and reports back the device, sizes, zoom and saved files.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorvoNia.Forms.Content.Camera.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera.Controls
{
    public class CameraPreview : View
    {
        /// <summary>
        /// Off by default; while it is false RefreshLocation returns at once, so Location keeps
        /// whatever value it held before.
        /// </summary>
        public static readonly BindableProperty GeotagProperty = BindableProperty.Create(nameof(Geotag), typeof(bool), typeof(CameraPreview), false);
        public bool Geotag { get { return (bool)GetValue(GeotagProperty); } set { SetValue(GeotagProperty, value); } }

        /// <summary>
        /// The album the settings ask for; the renderer reads it as CaptureCustomFolder.
        /// </summary>
        public static readonly BindableProperty CustomAlbumProperty = BindableProperty.Create(nameof(CustomAlbum), typeof(string), typeof(CameraPreview), null,
            propertyChanged: (b, o, n) => ((CameraPreview)b).CaptureCustomFolder = (string)n);
        public string CustomAlbum { get { return (string)GetValue(CustomAlbumProperty); } set { SetValue(CustomAlbumProperty, value); } }

        /// <summary>
        /// Written by CustomAlbum's change callback, which runs only when CustomAlbum takes a
        /// different value, so a direct assignment here stands until CustomAlbum next changes.
        /// </summary>
        public static readonly BindableProperty CaptureCustomFolderProperty = BindableProperty.Create(nameof(CaptureCustomFolder), typeof(string), typeof(CameraPreview), null);
        public string CaptureCustomFolder { get { return (string)GetValue(CaptureCustomFolderProperty); } set { SetValue(CaptureCustomFolderProperty, value); } }

        public static readonly BindableProperty FilterProperty = BindableProperty.Create(nameof(Filter), typeof(CameraEffect), typeof(CameraPreview), CameraEffect.None);
        public CameraEffect Filter { get { return (CameraEffect)GetValue(FilterProperty); } set { SetValue(FilterProperty, value); } }

        public static readonly BindableProperty GammaProperty = BindableProperty.Create(nameof(Gamma), typeof(double), typeof(CameraPreview), 1.0);
        public double Gamma { get { return (double)GetValue(GammaProperty); } set { SetValue(GammaProperty, value); } }

        /// <summary>
        /// A plain int, 0 by default; nothing in this class checks its range.
        /// </summary>
        public static readonly BindableProperty ColorPresetProperty = BindableProperty.Create(nameof(ColorPreset), typeof(int), typeof(CameraPreview), 0);
        public int ColorPreset { get { return (int)GetValue(ColorPresetProperty); } set { SetValue(ColorPresetProperty, value); } }

        public static readonly BindableProperty BlackColorProperty = BindableProperty.Create(nameof(BlackColor), typeof(Color), typeof(CameraPreview), Color.Black);
        public Color BlackColor { get { return (Color)GetValue(BlackColorProperty); } set { SetValue(BlackColorProperty, value); } }

        public static readonly BindableProperty WhiteColorProperty = BindableProperty.Create(nameof(WhiteColor), typeof(Color), typeof(CameraPreview), Color.White);
        public Color WhiteColor { get { return (Color)GetValue(WhiteColorProperty); } set { SetValue(WhiteColorProperty, value); } }

        /// <summary>
        /// CameraPickerMode declares only None, so this stays None unless another int is cast in.
        /// </summary>
        public static readonly BindableProperty PickerModeProperty = BindableProperty.Create(nameof(PickerMode), typeof(CameraPickerMode), typeof(CameraPreview), CameraPickerMode.None);
        public CameraPickerMode PickerMode { get { return (CameraPickerMode)GetValue(PickerModeProperty); } set { SetValue(PickerModeProperty, value); } }

        public static readonly BindableProperty DisplayModeProperty = BindableProperty.Create(nameof(DisplayMode), typeof(StretchModes), typeof(CameraPreview), StretchModes.Fill);
        public StretchModes DisplayMode { get { return (StretchModes)GetValue(DisplayModeProperty); } set { SetValue(DisplayModeProperty, value); } }

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(CameraPosition), typeof(CameraPreview), CameraPosition.Back);
        public CameraPosition Position { get { return (CameraPosition)GetValue(PositionProperty); } set { SetValue(PositionProperty, value); } }

        /// <summary>
        /// A plain string that the renderer reacts to by name. SetValue raises PropertyChanged only
        /// when the value differs, so the same command written twice in a row reaches the renderer
        /// once; calling Destroy twice in a row, for example, notifies only on the first call.
        /// </summary>
        public static readonly BindableProperty CommandToRendererProperty = BindableProperty.Create(nameof(CommandToRenderer), typeof(string), typeof(CameraPreview), null);
        public string CommandToRenderer { get { return (string)GetValue(CommandToRendererProperty); } set { SetValue(CommandToRendererProperty, value); } }

        /// <summary>
        /// Starts Closed, and nothing in this class changes it.
        /// </summary>
        public static readonly BindableProperty StateProperty = BindableProperty.Create(nameof(State), typeof(CameraState), typeof(CameraPreview), CameraState.Closed);
        public CameraState State { get { return (CameraState)GetValue(StateProperty); } set { SetValue(StateProperty, value); } }

        /// <summary>
        /// Null until a device is set, so reading its sensor size or SensorCropFactor needs a null
        /// check first.
        /// </summary>
        public static readonly BindableProperty CameraDeviceProperty = BindableProperty.Create(nameof(CameraDevice), typeof(CameraUnit), typeof(CameraPreview), null);
        public CameraUnit CameraDevice { get { return (CameraUnit)GetValue(CameraDeviceProperty); } set { SetValue(CameraDeviceProperty, value); } }

        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(DeviceOrientation), typeof(CameraPreview), DeviceOrientation.Portrait);
        public DeviceOrientation Orientation { get { return (DeviceOrientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }

        public static readonly BindableProperty FPSProperty = BindableProperty.Create(nameof(FPS), typeof(double), typeof(CameraPreview), 0.0);
        public double FPS { get { return (double)GetValue(FPSProperty); } set { SetValue(FPSProperty, value); } }

        public static readonly BindableProperty IsTakingPhotoProperty = BindableProperty.Create(nameof(IsTakingPhoto), typeof(bool), typeof(CameraPreview), false);
        public bool IsTakingPhoto { get { return (bool)GetValue(IsTakingPhotoProperty); } set { SetValue(IsTakingPhotoProperty, value); } }

        public static readonly BindableProperty CaptureLocationProperty = BindableProperty.Create(nameof(CaptureLocation), typeof(CaptureLocationType), typeof(CameraPreview), CaptureLocationType.Gallery);
        public CaptureLocationType CaptureLocation { get { return (CaptureLocationType)GetValue(CaptureLocationProperty); } set { SetValue(CaptureLocationProperty, value); } }

        /// <summary>
        /// SavedFilename, SavedRotation and the capture and preview sizes below all start at null
        /// or 0, so a 0 here may only mean that nothing has been reported yet.
        /// </summary>
        public static readonly BindableProperty SavedFilenameProperty = BindableProperty.Create(nameof(SavedFilename), typeof(string), typeof(CameraPreview), null);
        public string SavedFilename { get { return (string)GetValue(SavedFilenameProperty); } set { SetValue(SavedFilenameProperty, value); } }

        public static readonly BindableProperty SavedRotationProperty = BindableProperty.Create(nameof(SavedRotation), typeof(double), typeof(CameraPreview), 0.0);
        public double SavedRotation { get { return (double)GetValue(SavedRotationProperty); } set { SetValue(SavedRotationProperty, value); } }

        public static readonly BindableProperty CaptureWidthProperty = BindableProperty.Create(nameof(CaptureWidth), typeof(int), typeof(CameraPreview), 0);
        public int CaptureWidth { get { return (int)GetValue(CaptureWidthProperty); } set { SetValue(CaptureWidthProperty, value); } }

        public static readonly BindableProperty CaptureHeightProperty = BindableProperty.Create(nameof(CaptureHeight), typeof(int), typeof(CameraPreview), 0);
        public int CaptureHeight { get { return (int)GetValue(CaptureHeightProperty); } set { SetValue(CaptureHeightProperty, value); } }

        public static readonly BindableProperty PreviewWidthProperty = BindableProperty.Create(nameof(PreviewWidth), typeof(int), typeof(CameraPreview), 0);
        public int PreviewWidth { get { return (int)GetValue(PreviewWidthProperty); } set { SetValue(PreviewWidthProperty, value); } }

        public static readonly BindableProperty PreviewHeightProperty = BindableProperty.Create(nameof(PreviewHeight), typeof(int), typeof(CameraPreview), 0);
        public int PreviewHeight { get { return (int)GetValue(PreviewHeightProperty); } set { SetValue(PreviewHeightProperty, value); } }

        /// <summary>
        /// Zoom, TextureScale and ViewportScale all start at 1.0, a factor that leaves sizes
        /// unchanged.
        /// </summary>
        public static readonly BindableProperty ZoomProperty = BindableProperty.Create(nameof(Zoom), typeof(double), typeof(CameraPreview), 1.0);
        public double Zoom { get { return (double)GetValue(ZoomProperty); } set { SetValue(ZoomProperty, value); } }

        public static readonly BindableProperty TextureScaleProperty = BindableProperty.Create(nameof(TextureScale), typeof(double), typeof(CameraPreview), 1.0);
        public double TextureScale { get { return (double)GetValue(TextureScaleProperty); } set { SetValue(TextureScaleProperty, value); } }

        public static readonly BindableProperty ViewportScaleProperty = BindableProperty.Create(nameof(ViewportScale), typeof(double), typeof(CameraPreview), 1.0);
        public double ViewportScale { get { return (double)GetValue(ViewportScaleProperty); } set { SetValue(ViewportScaleProperty, value); } }

        /// <summary>
        /// Set by the page to zoom to a lens, and reported back by the renderer after it zoomed.
        /// </summary>
        public static readonly BindableProperty FocalLengthProperty = BindableProperty.Create(nameof(FocalLength), typeof(double), typeof(CameraPreview), 0.0);
        public double FocalLength { get { return (double)GetValue(FocalLengthProperty); } set { SetValue(FocalLengthProperty, value); } }

        /// <summary>
        /// Calibration offset in the same units as FocalLength; in this class it is read only
        /// through FocalLengthAdjusted.
        /// </summary>
        public static readonly BindableProperty FocalLengthAdjustmentProperty = BindableProperty.Create(nameof(FocalLengthAdjustment), typeof(double), typeof(CameraPreview), 0.0);
        public double FocalLengthAdjustment { get { return (double)GetValue(FocalLengthAdjustmentProperty); } set { SetValue(FocalLengthAdjustmentProperty, value); } }

        /// <summary>
        /// The focal length with the user's calibration added back, as CycleFrames subtracts it.
        /// </summary>
        public double FocalLengthAdjusted
        {
            // A plain sum, worked out on each read and not bindable, so no PropertyChanged is
            // raised for it: FocalLength 26 with an adjustment of 1.5 reads as 27.5, and with an
            // adjustment of -2 as 24.
            get { return FocalLength + FocalLengthAdjustment; }
        }

        /// <summary>
        /// Becomes true only when CommandGetLocation gets a Granted location permission, and is
        /// reset to false if that request throws; RefreshLocation does nothing while it is false.
        /// </summary>
        public static readonly BindableProperty CanDetectLocationProperty = BindableProperty.Create(nameof(CanDetectLocation), typeof(bool), typeof(CameraPreview), false);
        public bool CanDetectLocation { get { return (bool)GetValue(CanDetectLocationProperty); } set { SetValue(CanDetectLocationProperty, value); } }

        /// <summary>
        /// Set by the platform renderer when it attaches, null when it detaches.
        /// </summary>
        public ICameraViewRenderer PlatformRenderer { get; set; }

        /// <summary>
        /// The last location found for geotagging pictures.
        /// </summary>
        public Location Location { get; protected set; }

        /// <summary>
        /// Only sets CommandToRenderer and returns at once, without waiting for the renderer to act
        /// on it.
        /// </summary>
        public void Destroy()
        {
            CommandToRenderer = "Destroy";
        }

        /// <summary>
        /// Asks for the location permission, then looks the location up.
        /// </summary>
        public ICommand CommandGetLocation
        {
            get
            {
                // Each read of the getter builds a new Command, so two reads give two distinct
                // objects. The lambda is async, so Execute returns at its first await, before the
                // permission prompt is answered.
                return new Command(async () =>
                {
                    try
                    {
                        var status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                        // Recorded before the lookup so that RefreshLocation sees the new
                        // permission result; a refusal makes it return early.
                        CanDetectLocation = status == PermissionStatus.Granted;
                        // Called even when permission was refused, because RefreshLocation checks
                        // Geotag and CanDetectLocation itself; 5000 gives a 5 second timeout.
                        await RefreshLocation(5000);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        // Reached when the permission request throws. RefreshLocation catches its
                        // own errors, so a failed lookup never lands here.
                        CanDetectLocation = false;
                    }
                });
            }
        }

        /// <summary>
        /// Updates Location from a medium-accuracy fix within msTimeout milliseconds (5000 waits up
        /// to 5 seconds). It leaves Location untouched when geotagging is off, permission is
        /// missing, no fix comes back or the lookup throws.
        /// </summary>
        public async Task RefreshLocation(int msTimeout)
        {
            if (!Geotag || !CanDetectLocation)
                return;
            try
            {
                var location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromMilliseconds(msTimeout)));
                // A null result keeps the previous Location instead of clearing it.
                if (location != null)
                    Location = location;
            }
            catch (Exception e)
            {
                // Errors are only logged, so callers never see a failed lookup except through an
                // unchanged Location.
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Asks for the camera and storage permissions and calls back granted or denied.
        /// </summary>
        public static async void CheckPermissions(Action granted, Action denied)
        {
            // Starts as Unknown so that an exception thrown before any answer ends in the denied
            // callback.
            var status = PermissionStatus.Unknown;
            try
            {
                // Storage write is asked for only after the camera is granted; status then holds
                // the storage answer, so granted runs only when both permissions are Granted.
                status = await Permissions.RequestAsync<Permissions.Camera>();
                if (status == PermissionStatus.Granted)
                    status = await Permissions.RequestAsync<Permissions.StorageWrite>();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            // The method is async void, so callers cannot await it: the callback runs later, once
            // the requests finish, and a null callback is skipped.
            if (status == PermissionStatus.Granted)
                granted?.Invoke();
            else
                denied?.Invoke();
        }
    }
}
