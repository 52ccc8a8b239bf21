/*
 * The native camera behind CameraViewPreviewRenderer: a fragment that CameraLayout adds to the
 * activity. Resume opens the camera the Forms CameraPreview asks for (back or front) with Camera2
 * and reports it (Camera, FocalLength), the preview and capture sizes. Every preview frame is drawn
 * by the toolkit's Rendering (Com.Norvonia.Nativetools.Camera) with the chosen effect and gamma into the AutoFitTextureView:
 * as it is, positive, black and white, negative to positive (B&W, or colour by the spline preset
 * or by the curves of the picked black and white). Zoom crops the sensor as far as the camera
 * allows and scales the texture for the rest; the focal length follows. TakePicture runs the
 * AF/AE sequence with CameraCaptureListener, renders the still the same way and either hands it
 * back as a bitmap (CaptureLocation ToData) or saves a JPEG to the gallery or the custom album,
 * geotagged when the preview asks for it. Property changes are raised on the main thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.Hardware.Camera2.Params;
using Android.Media;
using Android.OS;
using Android.Renderscripts;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Norvonia.Nativetools.Camera;
using Java.Util;
using NorvoNia.Droid.Camera.Extensions;
using NorvoNia.Droid.Camera.Models;
using NorvoNia.Droid.Camera.Models.Splines;
using NorvoNia.Droid.Camera.Services;
using NorvoNia.Droid.Camera.Views;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Content.Camera.Models;
using Xamarin.Essentials;
using Environment = Android.OS.Environment;
using Fragment = AndroidX.Fragment.App.Fragment;
using Math = System.Math;
using RsElement = Android.Renderscripts.Element;
using RsType = Android.Renderscripts.Type;
using Size = Android.Util.Size;
using View = Android.Views.View;

namespace NorvoNia.Droid.Camera
{
    /// <summary>
    /// Camera callbacks, preview frames and capture steps run on the backgroundHandler thread.
    /// Calls from the page arrive on the main thread. The fields that both sides touch are read and
    /// written under cameraLock.
    /// </summary>
    public class CameraFragment : Fragment, TextureView.ISurfaceTextureListener, INotifyPropertyChanged
    {
        #region AF/AE state machine (CameraCaptureListener)

        /// <summary>
        /// These are the values of mState. In this class TakePicture sets StateWaitingLock and
        /// RunPrecaptureSequence sets StateWaitingPrecapture. OnConfigured, UnlockFocus,
        /// CaptureFailed and CloseCamera set it back to StatePreview. StateWaitingNonprecapture and
        /// StatePictureTaken are not assigned anywhere in this class.
        /// </summary>
        public const int StatePreview = 0;
        public const int StateWaitingLock = 1;
        public const int StateWaitingPrecapture = 2;
        public const int StateWaitingNonprecapture = 3;
        public const int StatePictureTaken = 4;

        /// <summary>
        /// It is a public field rather than a property. Every write made by this class happens
        /// inside cameraLock.
        /// </summary>
        public int mState = StatePreview;

        /// <summary>
        /// TakePicture sets it, and CaptureFailed and CloseCamera clear it. While it is true, a
        /// second TakePicture does nothing, and SetZoom leaves the repeating request alone, so the
        /// AF/AE sequence keeps its requests.
        /// </summary>
        public bool CapturingStill { get; set; }

        #endregion

        /// <summary>
        /// CreateSplines registers the preset under this id and Render selects it by the same id,
        /// so both must use this constant.
        /// </summary>
        public const string AutoNegativePresetId = "ColorNegativeAuto";

        /// <summary>
        /// OnPropertyChanged raises it, and always posts it to the main thread.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CountFrame raises it at most about once a second, after FPS has been updated.
        /// </summary>
        public event EventHandler OnUpdateFPS;
        /// <summary>
        /// It is raised only when DeviceOrientation actually changes.
        /// </summary>
        public event EventHandler OnUpdateOrientation;

        /// <summary>
        /// It guards the session, device, readers, preview allocation and request builder.
        /// CloseCamera, frame handling and every capture step take it, so no callback uses an
        /// object that is being closed.
        /// </summary>
        readonly object cameraLock = new object();

        /// <summary>
        /// This is the Forms preview. It gives the camera position, the picked black and white, and
        /// the geotag settings.
        /// </summary>
        CameraPreview virtualControl;
        AutoFitTextureView textureView;
        RenderScript rs;
        ScriptC_Scripts scripts;
        /// <summary>
        /// It is built and registered with Rendering once. Later CreateSplines calls skip it.
        /// </summary>
        FilterSplines autoNegative;
        /// <summary>
        /// It is rebuilt whenever the picked black or white changes, and Render reads it into a
        /// local.
        /// </summary>
        FilterSplines manualNegative;

        /// <summary>
        /// Camera callbacks and both image readers are given backgroundHandler, so they all run on
        /// this looper thread.
        /// </summary>
        HandlerThread backgroundThread;
        Handler backgroundHandler;
        OrientationListener orientationListener;

        string cameraId;
        CameraDevice cameraDevice;
        CameraCaptureSession captureSession;
        CaptureRequest.Builder previewRequestBuilder;
        CameraCaptureListener captureListener;
        ImageReader previewReader;
        ImageReader stillReader;
        Allocation previewOutput;
        /// <summary>
        /// This is the sensor's active pixel area. SetCropRegion centres the zoom crop in it.
        /// </summary>
        Rect activeArray;
        int sensorOrientation;
        bool frontFacing;
        bool autoFocus;
        /// <summary>
        /// It is never below 1, because OpenCamera clamps it. So the sensor crop can only zoom in.
        /// </summary>
        float maxDigitalZoom = 1;
        /// <summary>
        /// TakePicture fixes it when the shutter is pressed, so turning the device during focusing
        /// does not change the still's rotation.
        /// </summary>
        int captureRotation;
        /// <summary>
        /// It is a quarter turn of the device, set by OnOrientationChanged.
        /// </summary>
        int physicalOrientation;
        /// <summary>
        /// It is the display rotation that the texture transform was last built for.
        /// OnOrientationChanged compares against it.
        /// </summary>
        int displayRotation;

        // Asked to run by Resume; Stop and CloseCamera(true) end it.
        bool running;

        // Set by PickColor: the next preview frame gives the white point (true) or the black one (false).
        bool? pickWhite;

        /// <summary>
        /// It counts frames since framesSince, in elapsed-realtime milliseconds. A framesSince of 0
        /// means counting has not started.
        /// </summary>
        int frames;
        long framesSince;

        #region Reported state

        CameraUnit camera;
        public CameraUnit Camera
        {
            get => camera;
            private set
            {
                camera = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// With ToData the still is handed back through CapturedImage. With any other value it is
        /// saved as a JPEG file.
        /// </summary>
        public CaptureLocationType CaptureLocation { get; set; }

        /// <summary>
        /// It names an album under Pictures. When it is null or empty, pictures go to DCIM/Camera.
        /// </summary>
        public string CaptureCustomFolder { get; set; }

        /// <summary>
        /// Receives the rendered still when CaptureLocation is ToData, or null when it failed.
        /// </summary>
        public Action<Bitmap> CapturedImage { get; set; }

        string savedFilename;
        public string SavedFilename
        {
            get => savedFilename;
            private set
            {
                savedFilename = value;
                OnPropertyChanged();
            }
        }

        double savedRotation;
        /// <summary>
        /// The turn still to give the last picture: that of the sensor for a bitmap handed back, 0
        /// for a saved file, which is turned already.
        /// </summary>
        public double SavedRotation
        {
            get => savedRotation;
            private set
            {
                savedRotation = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Render reads it for each frame and for the still, so a change applies from the next
        /// frame on.
        /// </summary>
        public CameraEffect Effect { get; set; }

        StretchModes displayMode;
        public StretchModes DisplayMode
        {
            get => displayMode;
            set
            {
                displayMode = value;
                // It reapplies the transform at once, so the view follows the new mode without
                // waiting for a layout.
                UpdateTextureTransform();
            }
        }

        /// <summary>
        /// Render treats zero or negative values as 1.
        /// </summary>
        public float Gamma { get; set; } = 1;

        /// <summary>
        /// OpenCamera sets these. While the preview sizes are 0, UpdateTextureTransform does
        /// nothing.
        /// </summary>
        int captureWidth, captureHeight, previewWidth, previewHeight;

        public int CaptureWidth
        {
            get => captureWidth;
            private set { captureWidth = value; OnPropertyChanged(); }
        }

        public int CaptureHeight
        {
            get => captureHeight;
            private set { captureHeight = value; OnPropertyChanged(); }
        }

        public int PreviewWidth
        {
            get => previewWidth;
            private set { previewWidth = value; OnPropertyChanged(); }
        }

        public int PreviewHeight
        {
            get => previewHeight;
            private set { previewHeight = value; OnPropertyChanged(); }
        }

        float focalLength;
        /// <summary>
        /// The camera's focal length on 35 mm film (the lens's mm times the sensor's crop factor), as the
        /// renderer zooms to the 35 mm focal lengths that the page asks for.
        /// </summary>
        public float FocalLength
        {
            get => focalLength;
            private set { focalLength = value; OnPropertyChanged(); }
        }

        float zoomScale = 1;
        /// <summary>
        /// The whole zoom: the sensor crop times ZoomScaleTexture.
        /// </summary>
        public float ZoomScale
        {
            get => zoomScale;
            private set { zoomScale = value; OnPropertyChanged(); }
        }

        float zoomScaleTexture = 1;
        /// <summary>
        /// The part of the zoom the preview texture scales and a still does not have.
        /// </summary>
        public float ZoomScaleTexture
        {
            get => zoomScaleTexture;
            private set { zoomScaleTexture = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// OnGlobalLayout mirrors it from the texture view after each layout.
        /// </summary>
        float viewportScale = 1;
        public float ViewportScale
        {
            get => viewportScale;
            private set { viewportScale = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// CountFrame sets it on the camera thread. Listeners read it after OnUpdateFPS.
        /// </summary>
        public double FPS { get; private set; }

        /// <summary>
        /// How the device is held, in the turns of the display rotations: 90 upright, 270 upside
        /// down, 0 and 180 on its sides.
        /// </summary>
        public int DeviceOrientation { get; private set; } = 90;

        /// <summary>
        /// The turn the renderer gives the overlay for DeviceOrientation.
        /// </summary>
        public int Orientation { get; set; }

        #endregion

        /// <summary>
        /// The event is posted, not raised inline, so it arrives on the main thread after the
        /// setter has returned. Because the name comes from CallerMemberName, it must be called
        /// from inside the property whose name it reports.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            MainThread.BeginInvokeOnMainThread(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        #region Fragment

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The RenderScript context must exist before CreateSplines, because CreateSplines does
            // nothing while rs is null.
            rs = RenderScript.Create(Context);
            scripts = new ScriptC_Scripts(rs);
            CreateSplines();

            // The texture view shares the same RenderScript context as the scripts and the preview
            // allocation.
            textureView = new AutoFitTextureView(Context, rs);
            textureView.SurfaceTextureListener = this;
            textureView.ScaleGestureDetector = new ScaleGestureDetector(Context, new ScaleListener(this));
            // The handler is removed in OnDestroyView, but only while the observer is still alive.
            textureView.ViewTreeObserver.GlobalLayout += OnGlobalLayout;

            var layout = new RelativeLayout(Context);
            var parameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            parameters.AddRule(LayoutRules.CenterInParent);
            layout.AddView(textureView, parameters);

            // The listener is enabled here only when Resume ran before the view existed. Otherwise
            // Resume enables it.
            orientationListener = new OrientationListener(Context, this);
            if (running)
                orientationListener.Enable();
            return layout;
        }

        public override void OnResume()
        {
            // The camera restarts only when the owner had asked it to run.
            base.OnResume();
            if (running)
                Resume();
        }

        public override void OnPause()
        {
            // CloseCamera(true) clears running. Restoring it lets OnResume reopen the camera after
            // the pause, while the background thread and orientation listener stay stopped
            // meanwhile.
            var wasRunning = running;
            CloseCamera(true);
            running = wasRunning;
            base.OnPause();
        }

        /// <summary>
        /// The camera and its thread are stopped before the RenderScript objects go. The scripts
        /// are destroyed before the context they were made with. The nulled fields make later
        /// CreateSplines calls return early.
        /// </summary>
        public override void OnDestroyView()
        {
            CloseCamera(true);
            if (textureView != null)
            {
                if (textureView.ViewTreeObserver.IsAlive)
                    textureView.ViewTreeObserver.GlobalLayout -= OnGlobalLayout;
                textureView = null;
            }
            scripts?.Destroy();
            scripts = null;
            rs?.Destroy();
            rs = null;
            base.OnDestroyView();
        }

        #endregion

        /// <summary>
        /// The preview this camera serves: its position picks the camera, its picked black and white
        /// make the manual negative curves, and its geotag setting and location tag the pictures.
        /// </summary>
        public void SetVirtualControl(CameraPreview control)
        {
            // The old control is unsubscribed before the new one is taken, so changes from a
            // replaced control no longer reach this fragment.
            if (virtualControl != null)
                virtualControl.PropertyChanged -= OnVirtualControlPropertyChanged;
            virtualControl = control;
            if (virtualControl != null)
                virtualControl.PropertyChanged += OnVirtualControlPropertyChanged;
            // The manual curves are rebuilt from the new control's colours, or from black and
            // white when control is null.
            CreateSplines();
        }

        void OnVirtualControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A position change reopens the camera only while one is open. Otherwise the next
            // OpenCamera reads the new position anyway.
            if (e.PropertyName == nameof(CameraPreview.Position))
            {
                if (running && cameraDevice != null)
                {
                    // CloseCamera(false) keeps running and the background thread, so OpenCamera's
                    // guards let it through straight away.
                    CloseCamera(false);
                    OpenCamera();
                }
            }
            else if (e.PropertyName == nameof(CameraPreview.BlackColor) || e.PropertyName == nameof(CameraPreview.WhiteColor))
            {
                CreateSplines();
            }
        }

        #region Splines

        /// <summary>
        /// Each property set writes a Java field over JNI. As and Bs are not set here.
        /// </summary>
        static ChannelSpline Spline(char tag, float[] xs, float[] ys)
        {
            return new ChannelSpline { Tag = tag, Xs = xs, Ys = ys };
        }

        /// <summary>
        /// The negative to positive curves: the preset for a colour negative with its orange mask
        /// (each channel from its densest to its clear film level, the mid tones a little lifted),
        /// and the manual ones from the black and white picked on the positive.
        /// </summary>
        void CreateSplines()
        {
            // It returns while there is no RenderScript context. OnCreateView calls it again once
            // rs exists.
            if (rs == null)
                return;

            // The auto preset is registered with Rendering under its id only once per fragment.
            // Render later selects it by that id.
            if (autoNegative == null)
            {
                autoNegative = new FilterSplines
                {
                    Id = AutoNegativePresetId,
                    Red = Spline('R', new[] { 0.20f, 0.54f, 0.88f }, new[] { 1f, 0.55f, 0f }),
                    Green = Spline('G', new[] { 0.10f, 0.36f, 0.62f }, new[] { 1f, 0.55f, 0f }),
                    Blue = Spline('B', new[] { 0.06f, 0.24f, 0.42f }, new[] { 1f, 0.55f, 0f })
                };
                Rendering.AddUpdateSplinesPreset(rs, autoNegative.Id, autoNegative.Red, autoNegative.Green, autoNegative.Blue);
            }

            // Without a control, the manual curves fall back to plain black and white, which gives
            // a full-range inversion.
            var black = virtualControl?.BlackColor ?? Xamarin.Forms.Color.Black;
            var white = virtualControl?.WhiteColor ?? Xamarin.Forms.Color.White;
            // The new set replaces the field in one assignment. Render copies it to a local first,
            // so a frame never mixes curves from two builds.
            manualNegative = new FilterSplines
            {
                Id = "ColorNegativeManual",
                Red = ManualSpline('R', black.R, white.R),
                Green = ManualSpline('G', black.G, white.G),
                Blue = ManualSpline('B', black.B, white.B)
            };
        }

        /// <summary>
        /// The inverted channel stretched so that the picked black becomes 0 and the picked white 1.
        /// </summary>
        static ChannelSpline ManualSpline(char tag, double black, double white)
        {
            // It keeps white at least 0.02 above black, so the stretch never divides by a
            // collapsed range.
            white = Math.Max(white, black + 0.02);
            // The picked colours are taken from the positive, so 1 minus each one is the raw
            // negative level. Black 0.1 and white 0.8 give xs [0.2, 0.9]. Negative level 0.2 maps
            // to 1 and level 0.9 maps to 0.
            var xs = new[] { (float)Math.Max(0, 1 - white), (float)Math.Min(1, 1 - black) };
            // Clamping can leave the points equal. For example, black 1 forces white to 1.02, and
            // both xs become 0. In that case the plain inversion from 0 to 1 is used instead.
            if (xs[1] <= xs[0])
                xs = new[] { 0f, 1f };
            return Spline(tag, xs, new[] { 1f, 0f });
        }

        #endregion

        /// <summary>
        /// Draws the frame into output with the effect and gamma; false when nothing was drawn.
        /// </summary>
        bool Render(Image image, Allocation output)
        {
            // A gamma of zero or less would be meaningless, so it falls back to 1.
            var gamma = Gamma > 0 ? Gamma : 1;
            switch (Effect)
            {
                // These three cases differ only in the last two flags. PickColor uses the
                // remaining pair, false and true, with gamma 1.
                case CameraEffect.Positive:
                    return Rendering.BlitAdjust(rs, scripts, image, output, 0, gamma, false, false);
                case CameraEffect.Grayscale:
                    return Rendering.BlitAdjust(rs, scripts, image, output, 0, gamma, true, false);
                case CameraEffect.GrayscaleNegative:
                    return Rendering.BlitAdjust(rs, scripts, image, output, 0, gamma, true, true);
                case CameraEffect.ColorNegativeAuto:
                    // It selects the preset by the id that CreateSplines registered. No spline
                    // objects are passed for each frame.
                    return Rendering.BlitWithPresetYuv420888toRGB(rs, image, output, AutoNegativePresetId, gamma, false);
                case CameraEffect.ColorNegativeManual:
                    // The local copy is needed because CreateSplines may replace the field from
                    // the main thread during the call.
                    var splines = manualNegative;
                    return splines != null
                        && Rendering.BlitWithFiltersYuv420888toRGB(rs, image, output, splines.Red, splines.Green, splines.Blue, gamma, false);
                case CameraEffect.Debug:
                    // It ignores the camera image and always reports that something was drawn.
                    Rendering.TestOutput(rs, output);
                    return true;
                default:
                    // Any other effect gets the plain YUV-to-RGB conversion.
                    return Rendering.BlitYuv420888toRGB(rs, image, output);
            }
        }

        #region Start and stop

        public void Resume()
        {
            // It sets running first, because OpenCamera and OnOpened refuse to work without it.
            running = true;
            StartBackgroundThread();
            // The listener is null until OnCreateView has run. It is enabled there in that case.
            orientationListener?.Enable();
            if (textureView != null && textureView.IsAvailable)
                OpenCamera();
            // Otherwise OnSurfaceTextureAvailable opens it.
        }

        public void Stop()
        {
            CloseCamera(true);
        }

        /// <summary>
        /// Closes the camera; with stopAll the camera thread and the orientation listener stop too,
        /// and the camera stays closed until Resume.
        /// </summary>
        public void CloseCamera(bool stopAll)
        {
            // It closes under the lock, so a frame or capture step waiting for the lock finds the
            // fields null instead of half-closed objects.
            lock (cameraLock)
            {
                try
                {
                    captureSession?.Close();
                    cameraDevice?.Close();
                    previewReader?.Close();
                    stillReader?.Close();
                    previewOutput?.Destroy();
                }
                catch (Exception e)
                {
                    // Close errors are only logged. The fields are still cleared below, so the
                    // next OpenCamera starts from scratch, since cameraDevice being null is what
                    // lets it open.
                    Console.WriteLine(e);
                }
                captureSession = null;
                cameraDevice = null;
                previewReader = null;
                stillReader = null;
                previewOutput = null;
                previewRequestBuilder = null;
                mState = StatePreview;
                CapturingStill = false;
            }

            // The thread is stopped outside the lock. Join waits for the looper thread, and a
            // callback on that thread blocked on cameraLock would never finish if the lock were
            // still held.
            if (stopAll)
            {
                running = false;
                orientationListener?.Disable();
                StopBackgroundThread();
            }
        }

        void StartBackgroundThread()
        {
            // It can be called repeatedly. Resume and OpenCamera both call it, and the thread is
            // created only once.
            if (backgroundThread != null)
                return;
            backgroundThread = new HandlerThread("CameraBackground");
            backgroundThread.Start();
            backgroundHandler = new Handler(backgroundThread.Looper);
        }

        void StopBackgroundThread()
        {
            if (backgroundThread == null)
                return;
            // QuitSafely lets messages that are already due run first. Join then waits until the
            // looper thread has ended.
            backgroundThread.QuitSafely();
            try
            {
                backgroundThread.Join();
            }
            catch (Java.Lang.InterruptedException e)
            {
                Console.WriteLine(e);
            }
            backgroundThread = null;
            backgroundHandler = null;
        }

        /// <summary>
        /// Chooses the camera facing the way the preview asks, its sizes and its focal length, and
        /// opens it.
        /// </summary>
        void OpenCamera()
        {
            // It is reached from Resume, OnSurfaceTextureAvailable and a position change. An open
            // device or an unavailable texture makes any repeated or early call a no-op.
            if (!running || Activity == null || textureView == null || !textureView.IsAvailable || cameraDevice != null)
                return;
            StartBackgroundThread();

            var manager = (CameraManager)Activity.GetSystemService(Context.CameraService);
            try
            {
                var wanted = virtualControl?.Position == CameraPosition.Front ? LensFacing.Front : LensFacing.Back;
                string chosen = null;
                CameraCharacteristics characteristics = null;
                // Cameras without a stream configuration are skipped. The first usable camera is
                // kept as a fallback, and the first one facing the wanted way replaces it and ends
                // the search. With a back camera "0" and a front camera "1", asking for front
                // picks "1"; asking for back stops at "0".
                foreach (var id in manager.GetCameraIdList())
                {
                    var candidate = manager.GetCameraCharacteristics(id);
                    if (candidate.Get(CameraCharacteristics.ScalerStreamConfigurationMap) == null)
                        continue;
                    var facing = candidate.Get(CameraCharacteristics.LensFacing).ToInt(-1);
                    if (chosen == null || facing == (int)wanted)
                    {
                        chosen = id;
                        characteristics = candidate;
                    }
                    if (facing == (int)wanted)
                        break;
                }
                // No usable camera at all gives an error toast, and the fragment stays without a
                // camera.
                if (chosen == null)
                {
                    ShowToast(Forms.Common.ResX.ResStrings.Error);
                    return;
                }

                cameraId = chosen;
                frontFacing = characteristics.Get(CameraCharacteristics.LensFacing).ToInt() == (int)LensFacing.Front;
                sensorOrientation = characteristics.Get(CameraCharacteristics.SensorOrientation).ToInt();
                activeArray = (Rect)characteristics.Get(CameraCharacteristics.SensorInfoActiveArraySize);
                maxDigitalZoom = Math.Max(1, characteristics.Get(CameraCharacteristics.ScalerAvailableMaxDigitalZoom).ToFloat(1));
                var afModes = (int[])characteristics.Get(CameraCharacteristics.ControlAfAvailableModes) ?? new int[0];
                // Autofocus is used only with continuous-picture AF and a minimum focus distance
                // above 0. In Camera2 a distance of 0 marks a fixed-focus lens, and such a lens
                // skips the focus lock in TakePicture.
                autoFocus = Array.IndexOf(afModes, (int)ControlAFMode.ContinuousPicture) >= 0
                            && characteristics.Get(CameraCharacteristics.LensInfoMinimumFocusDistance).ToFloat() > 0;

                // The largest still size, and a preview of the same shape that the renderer keeps up with.
                var map = (StreamConfigurationMap)characteristics.Get(CameraCharacteristics.ScalerStreamConfigurationMap);
                var sizes = map.GetOutputSizes((int)ImageFormatType.Yuv420888);
                var largest = (Size)Collections.Max(Arrays.AsList(sizes), new CompareSizesByArea());
                Size preview = null;
                // The first pass wants the largest size within 1920×1080 with the still's aspect
                // ratio, checked by cross-multiplying in long. With a 4000×3000 still, 1440×1080
                // passes because 1440×3000 equals 1080×4000, while 1920×1080 fails.
                foreach (var size in sizes)
                {
                    if (size.Width <= 1920 && size.Height <= 1080
                        && (long)size.Width * largest.Height == (long)size.Height * largest.Width
                        && (preview == null || (long)size.Width * size.Height > (long)preview.Width * preview.Height))
                        preview = size;
                }
                // When no size has the still's shape, the largest size within 1920×1080 is used.
                // If that also fails, the still size itself is used.
                if (preview == null)
                {
                    foreach (var size in sizes)
                    {
                        if (size.Width <= 1920 && size.Height <= 1080
                            && (preview == null || (long)size.Width * size.Height > (long)preview.Width * preview.Height))
                            preview = size;
                    }
                }
                preview = preview ?? largest;

                var focals = (float[])characteristics.Get(CameraCharacteristics.LensInfoAvailableFocalLengths);
                var physical = (SizeF)characteristics.Get(CameraCharacteristics.SensorInfoPhysicalSize);
                // Only the first listed focal length is used. A missing physical sensor size
                // becomes 0 × 0.
                var unit = new CameraUnit
                {
                    Id = cameraId,
                    FocalLength = focals != null && focals.Length > 0 ? focals[0] : 0,
                    SensorWidth = physical?.Width ?? 0,
                    SensorHeight = physical?.Height ?? 0
                };

                CaptureWidth = largest.Width;
                CaptureHeight = largest.Height;
                PreviewWidth = preview.Width;
                PreviewHeight = preview.Height;
                Camera = unit;
                // It reports the focal length times unit.SensorCropFactor, which is the figure
                // that the zoom works in.
                FocalLength = (float)(unit.FocalLength * unit.SensorCropFactor);

                lock (cameraLock)
                {
                    // captureListener is both the still reader's image listener and the capture
                    // callback for the preview and AF/AE requests.
                    captureListener = new CameraCaptureListener(this);
                    // The still reader holds at most 2 images and the preview reader at most 3.
                    // Both deliver on the camera thread.
                    stillReader = ImageReader.NewInstance(largest.Width, largest.Height, ImageFormatType.Yuv420888, 2);
                    stillReader.SetOnImageAvailableListener(captureListener, backgroundHandler);
                    previewReader = ImageReader.NewInstance(preview.Width, preview.Height, ImageFormatType.Yuv420888, 3);
                    previewReader.SetOnImageAvailableListener(new PreviewListener(this), backgroundHandler);
                }

                // The transform is applied before opening, because the preview size is already
                // known here.
                UpdateTextureTransform();
                // Opening continues asynchronously: OnOpened creates the session, and OnConfigured
                // starts the repeating preview.
                manager.OpenCamera(cameraId, new CameraStateCallback(this), backgroundHandler);
            }
            catch (Exception e)
            {
                // No permission yet, or the camera is in use.
                Console.WriteLine(e);
                // CloseCamera(false) keeps running set, so the next Resume or surface becoming
                // available tries again.
                CloseCamera(false);
            }
        }

        void OnOpened(CameraDevice device)
        {
            lock (cameraLock)
            {
                // The fragment may have closed while the open was pending. Closing the unwanted
                // device releases it for other users.
                if (!running || previewReader == null || textureView == null)
                {
                    device.Close();
                    return;
                }
                cameraDevice = device;

                try
                {
                    var texture = textureView.SurfaceTexture;
                    // The texture buffer gets the preview size, so the RGBA allocation whose
                    // surface wraps the texture has the same dimensions as each rendered frame.
                    texture.SetDefaultBufferSize(PreviewWidth, PreviewHeight);
                    var type = new RsType.Builder(rs, RsElement.RGBA_8888(rs)).SetX(PreviewWidth).SetY(PreviewHeight).Create();
                    previewOutput = Allocation.CreateTyped(rs, type, AllocationUsage.IoOutput | AllocationUsage.Script);
                    previewOutput.Surface = new Surface(texture);

                    // The preview request targets only the preview reader. The still reader is in
                    // the session but gets images only from CaptureStillPicture's request.
                    previewRequestBuilder = cameraDevice.CreateCaptureRequest(CameraTemplate.Preview);
                    previewRequestBuilder.AddTarget(previewReader.Surface);
                    cameraDevice.CreateCaptureSession(new List<Surface> { previewReader.Surface, stillReader.Surface },
                        new SessionCallback(this), backgroundHandler);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        void OnConfigured(CameraCaptureSession session)
        {
            lock (cameraLock)
            {
                // A session that arrives after CloseCamera belongs to a closed camera, so it is
                // closed instead of kept.
                if (cameraDevice == null || previewRequestBuilder == null)
                {
                    session.Close();
                    return;
                }
                captureSession = session;
                try
                {
                    if (autoFocus)
                        previewRequestBuilder.Set(CaptureRequest.ControlAfMode, (int)ControlAFMode.ContinuousPicture);
                    previewRequestBuilder.Set(CaptureRequest.ControlAeMode, (int)ControlAEMode.On);
                    // The current zoom is applied here as well, so a zoom set with apply false
                    // before opening takes effect.
                    SetCropRegion(previewRequestBuilder);
                    mState = StatePreview;
                    captureSession.SetRepeatingRequest(previewRequestBuilder.Build(), captureListener, backgroundHandler);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        #endregion

        #region Preview

        void OnPreviewImage(ImageReader reader)
        {
            Image image = null;
            try
            {
                // AcquireLatestImage drops older queued frames, so a slow render skips frames
                // instead of falling behind.
                image = reader.AcquireLatestImage();
                if (image == null)
                    return;
                // The lock keeps CloseCamera from destroying previewOutput while a frame is being
                // drawn into it.
                lock (cameraLock)
                {
                    if (previewOutput != null)
                        Render(image, previewOutput);
                    // The colour is picked from the same frame that was just shown.
                    if (pickWhite != null)
                        PickColor(image, pickWhite.Value);
                }
                CountFrame();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                // Closing the image in finally returns its buffer. With at most 3 images per
                // reader, unclosed frames would stop the preview.
                image?.Close();
            }
        }

        /// <summary>
        /// Takes the colour at the preview's centre of the next frame into the preview's BlackColor,
        /// or WhiteColor when white: as the positive shows it (the frame inverted), the form the
        /// manual curves read.
        /// </summary>
        public void PickColor(bool white)
        {
            // It only sets a flag. The next preview frame does the work on the camera thread.
            pickWhite = white;
        }

        void PickColor(Image image, bool white)
        {
            // The flag is cleared first, so exactly one frame is used even when the rendering
            // below fails.
            pickWhite = null;
            var type = new RsType.Builder(rs, RsElement.RGBA_8888(rs)).SetX(image.Width).SetY(image.Height).Create();
            var output = Allocation.CreateTyped(rs, type, AllocationUsage.Script);
            try
            {
                // The frame is rendered with flags false and true at gamma 1, the same way
                // Render's positive-style calls do, so the colour matches what the manual curves
                // expect.
                if (!Rendering.BlitAdjust(rs, scripts, image, output, 0, 1, false, true))
                    return;
                var pixel = new byte[4];
                // It reads the centre pixel as RGBA bytes. For a 1440×1080 frame that is pixel
                // (720, 540).
                output.Copy2DRangeTo(image.Width / 2, image.Height / 2, 1, 1, pixel);
                var color = Xamarin.Forms.Color.FromRgb(pixel[0], pixel[1], pixel[2]);
                // The Forms properties are set on the main thread. Their change notification then
                // rebuilds the manual curves through OnVirtualControlPropertyChanged.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (white)
                        virtualControl.WhiteColor = color;
                    else
                        virtualControl.BlackColor = color;
                });
            }
            finally
            {
                // The temporary allocation is destroyed in every case, including the early return.
                output.Destroy();
            }
        }

        void CountFrame()
        {
            frames++;
            var now = SystemClock.ElapsedRealtime();
            // The first frame only starts the window and is not counted.
            if (framesSince == 0)
            {
                framesSince = now;
                frames = 0;
                return;
            }
            // FPS is updated only after at least a second. For example, 45 frames in 1500 ms gives
            // 30 frames per second.
            if (now - framesSince < 1000)
                return;
            FPS = frames * 1000.0 / (now - framesSince);
            frames = 0;
            framesSince = now;
            MainThread.BeginInvokeOnMainThread(() => OnUpdateFPS?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>
        /// Gives the texture view the preview size, the turn from the sensor to the screen and the
        /// display mode: Fill fills the view, Fit shows the whole frame.
        /// </summary>
        void UpdateTextureTransform()
        {
            if (textureView == null || PreviewWidth == 0 || PreviewHeight == 0)
                return;
            // The work is posted to the main thread because it touches the view and reads the
            // display rotation. The null checks are repeated there because the view may be gone by
            // then.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (textureView == null || Activity == null)
                    return;
                displayRotation = Activity.WindowManager.DefaultDisplay.Rotation.ToDegrees();
                // A back camera with its sensor at 90° gives a turn of 90 when the display is
                // upright and 0 when it is rotated 90. A front camera at 270° with the display at
                // 90 gives 0.
                var turn = frontFacing
                    ? (sensorOrientation + displayRotation) % 360
                    : (sensorOrientation - displayRotation + 360) % 360;
                // Fill is passed on to the view as AspectFillY. Other modes go through unchanged.
                var mode = DisplayMode == StretchModes.Fill ? StretchModes.AspectFillY : DisplayMode;
                // The view turns the image for 90 and 270 but swaps the axes for 90 and 180, so for
                // 180 and 270 they come to it swapped.
                var swap = turn >= 180;
                textureView.SetRotatedContentSize(swap ? PreviewHeight : PreviewWidth, swap ? PreviewWidth : PreviewHeight, turn, mode);
                // The texture keeps the part of the zoom that the sensor crop cannot give.
                textureView.SetZoomScale(ZoomScaleTexture);
            });
        }

        void OnGlobalLayout(object sender, EventArgs e)
        {
            // The scale is copied only when it really changed, so repeated layouts do not flood
            // the page with notifications.
            if (textureView != null && Math.Abs(textureView.ViewportScale - ViewportScale) > 0.0001f)
                ViewportScale = textureView.ViewportScale;
        }

        public void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height)
        {
            // A texture that was not ready at Resume opens the camera now.
            if (running)
                OpenCamera();
        }

        public bool OnSurfaceTextureDestroyed(SurfaceTexture surface)
        {
            // The preview allocation's surface wraps this texture, so the camera must stop before
            // the texture goes. running is kept, so a new texture reopens it.
            CloseCamera(false);
            // Returning true tells the view that the SurfaceTexture may be released now.
            return true;
        }

        public void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height)
        {
            UpdateTextureTransform();
        }

        public void OnSurfaceTextureUpdated(SurfaceTexture surface)
        {
        }

        #endregion

        #region Zoom

        /// <summary>
        /// Zooms to scale (1 is the camera's own field): the sensor is cropped up to its largest
        /// digital zoom and the texture scales the rest, zooming out included. With apply the
        /// running preview follows at once.
        /// </summary>
        public void SetZoom(float scale, bool apply)
        {
            // NaN, infinite, zero and negative scales are ignored, which keeps the division below
            // finite.
            if (float.IsNaN(scale) || float.IsInfinity(scale) || scale <= 0)
                return;
            // With a maximum digital zoom of 4, a scale of 6 gives a crop of 4 and a texture scale
            // of 1.5. A scale of 0.5 gives a crop of 1 and a texture scale of 0.5, which zooms
            // out.
            var crop = Math.Max(1, Math.Min(maxDigitalZoom, scale));
            if (Math.Abs(ZoomScaleTexture - scale / crop) > 0.00001f)
                ZoomScaleTexture = scale / crop;
            if (Math.Abs(ZoomScale - scale) > 0.00001f)
                ZoomScale = scale;
            // Without apply only the values change. OnConfigured or the next applied zoom uses
            // them.
            if (!apply)
                return;

            textureView?.SetZoomScale(ZoomScaleTexture);
            lock (cameraLock)
            {
                // During a still capture the repeating request is left unchanged, so the AF/AE
                // sequence is not replaced. The texture has already been scaled.
                if (captureSession == null || previewRequestBuilder == null || CapturingStill)
                    return;
                try
                {
                    SetCropRegion(previewRequestBuilder);
                    captureSession.SetRepeatingRequest(previewRequestBuilder.Build(), captureListener, backgroundHandler);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// The centre of the sensor for the cropped part of the zoom.
        /// </summary>
        void SetCropRegion(CaptureRequest.Builder builder)
        {
            if (activeArray == null)
                return;
            // The crop comes from ZoomScale, clamped as in SetZoom. With a 4000×3000 active array
            // and zoom 2, the region is 2000×1500 at (1000, 750), ending at (3000, 2250).
            var crop = Math.Max(1, Math.Min(maxDigitalZoom, ZoomScale));
            var width = (int)(activeArray.Width() / crop);
            var height = (int)(activeArray.Height() / crop);
            var left = activeArray.Left + (activeArray.Width() - width) / 2;
            var top = activeArray.Top + (activeArray.Height() - height) / 2;
            builder.Set(CaptureRequest.ScalerCropRegion, new Rect(left, top, left + width, top + height));
        }

        #endregion

        #region Still capture

        public void TakePicture()
        {
            lock (cameraLock)
            {
                // A ToData caller is told at once with null, unless a capture is already running,
                // because that capture will report its own result.
                if (captureSession == null || previewRequestBuilder == null || CapturingStill)
                {
                    if (!CapturingStill && CaptureLocation == CaptureLocationType.ToData)
                        CapturedImage?.Invoke(null);
                    return;
                }
                CapturingStill = true;
                // The rotation is fixed at the press, from the device's hold at that moment.
                captureRotation = PictureRotation();
                try
                {
                    // Without autofocus there is no focus to lock, so it goes straight to exposure
                    // metering. Monitor locks are reentrant, so taking cameraLock again there is
                    // allowed.
                    if (!autoFocus)
                    {
                        RunPrecaptureSequence();
                        return;
                    }
                    // Locks the focus; the listener goes on when it is locked.
                    previewRequestBuilder.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Start);
                    mState = StateWaitingLock;
                    captureSession.Capture(previewRequestBuilder.Build(), captureListener, backgroundHandler);
                    // The trigger goes back to Idle after the single capture, so later repeating
                    // requests built from this builder do not restart the focus lock.
                    previewRequestBuilder.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Idle);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    CaptureFailed();
                }
            }
        }

        public void RunPrecaptureSequence()
        {
            lock (cameraLock)
            {
                if (captureSession == null || previewRequestBuilder == null)
                    return;
                try
                {
                    // This starts AE metering for one request. As with the AF trigger, Idle is
                    // restored right after, so the repeating preview does not keep re-triggering
                    // it.
                    previewRequestBuilder.Set(CaptureRequest.ControlAePrecaptureTrigger, (int)ControlAEPrecaptureTrigger.Start);
                    mState = StateWaitingPrecapture;
                    captureSession.Capture(previewRequestBuilder.Build(), captureListener, backgroundHandler);
                    previewRequestBuilder.Set(CaptureRequest.ControlAePrecaptureTrigger, (int)ControlAEPrecaptureTrigger.Idle);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    CaptureFailed();
                }
            }
        }

        public void CaptureStillPicture()
        {
            lock (cameraLock)
            {
                if (cameraDevice == null || captureSession == null || stillReader == null)
                    return;
                try
                {
                    // A separate StillCapture request targets only the still reader, with the same
                    // AF/AE modes and crop as the preview.
                    var builder = cameraDevice.CreateCaptureRequest(CameraTemplate.StillCapture);
                    builder.AddTarget(stillReader.Surface);
                    if (autoFocus)
                        builder.Set(CaptureRequest.ControlAfMode, (int)ControlAFMode.ContinuousPicture);
                    builder.Set(CaptureRequest.ControlAeMode, (int)ControlAEMode.On);
                    SetCropRegion(builder);
                    // Repeating stops before the still is requested, and UnlockFocus starts it
                    // again once the capture completes or fails.
                    captureSession.StopRepeating();
                    captureSession.Capture(builder.Build(), new StillCaptureCallback(this), backgroundHandler);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    CaptureFailed();
                }
            }
        }

        /// <summary>
        /// Back to the preview after a still: the focus is released and the preview repeats again.
        /// </summary>
        void UnlockFocus()
        {
            lock (cameraLock)
            {
                // The state is reset before the null check, so even a torn-down session leaves the
                // machine in preview.
                mState = StatePreview;
                if (captureSession == null || previewRequestBuilder == null)
                    return;
                try
                {
                    if (autoFocus)
                    {
                        // Cancel releases the focus lock for one capture. Idle is then restored
                        // before the preview repeats again.
                        previewRequestBuilder.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Cancel);
                        captureSession.Capture(previewRequestBuilder.Build(), captureListener, backgroundHandler);
                        previewRequestBuilder.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Idle);
                    }
                    captureSession.SetRepeatingRequest(previewRequestBuilder.Build(), captureListener, backgroundHandler);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Callers hold cameraLock when they call it. ShowToast only posts to the UI thread, so
        /// nothing here waits on it.
        /// </summary>
        void CaptureFailed()
        {
            CapturingStill = false;
            mState = StatePreview;
            ShowToast(Forms.Common.ResX.ResStrings.Error);
            if (CaptureLocation == CaptureLocationType.ToData)
                CapturedImage?.Invoke(null);
        }

        /// <summary>
        /// The turn that makes a still upright as the device is held now.
        /// </summary>
        int PictureRotation()
        {
            // For a back camera with its sensor at 90°, holding the device at physicalOrientation
            // 0 gives 90 and at 90 gives 180. A front camera at 270° held at 90 gives 180.
            return frontFacing
                ? (sensorOrientation - physicalOrientation + 360) % 360
                : (sensorOrientation + physicalOrientation) % 360;
        }

        /// <summary>
        /// Renders the still with the effect and gamma of the preview, then hands it back or saves
        /// it (see CaptureLocation).
        /// </summary>
        public bool SaveImageFromYUV(Image image)
        {
            var width = image.Width;
            var height = image.Height;
            Bitmap bitmap;
            var type = new RsType.Builder(rs, RsElement.RGBA_8888(rs)).SetX(width).SetY(height).Create();
            var output = Allocation.CreateTyped(rs, type, AllocationUsage.Script);
            try
            {
                // If Render draws nothing, for example without manual curves, the plain conversion
                // is tried. When that fails too, the exception ends the save.
                if (!Render(image, output) && !Rendering.BlitYuv420888toRGB(rs, image, output))
                    throw new Java.Lang.IllegalStateException("The still could not be rendered");
                bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
                output.CopyTo(bitmap);
            }
            finally
            {
                // The allocation is destroyed even when rendering throws, while the bitmap has its
                // own copy of the pixels.
                output.Destroy();
            }

            var rotation = captureRotation;
            // The handed-back bitmap is not rotated or recycled here. SavedRotation tells the
            // receiver how far to turn it.
            if (CaptureLocation == CaptureLocationType.ToData)
            {
                SavedRotation = rotation;
                CapturedImage?.Invoke(bitmap);
                return true;
            }

            // A saved file is turned here, and the unturned bitmap is recycled as soon as the
            // turned copy exists.
            if (rotation != 0)
            {
                var matrix = new Matrix();
                matrix.PostRotate(rotation);
                var turned = Bitmap.CreateBitmap(bitmap, 0, 0, width, height, matrix, true);
                bitmap.Recycle();
                bitmap = turned;
            }

            // The name includes milliseconds, so two shots in the same second get different files.
            var file = new Java.IO.File(GetOutputGalleryFolder(), $"IMG_{DateTime.Now:yyyyMMdd_HHmmss_fff}.jpg");
            using (var stream = new FileStream(file.AbsolutePath, FileMode.Create))
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 95, stream);
            }
            // EXIF is written only after the JPEG stream has been closed by the using block,
            // because ExifInterface rewrites the finished file.
            bitmap.Recycle();

            WriteExif(file.AbsolutePath);
            PublishFile(file.AbsolutePath);
            // SavedRotation is set before SavedFilename, so its notification is posted first.
            SavedRotation = 0;
            SavedFilename = file.AbsolutePath;
            return true;
        }

        /// <summary>
        /// The focal length and ISO of the capture, and the location when the preview geotags.
        /// </summary>
        void WriteExif(string filename)
        {
            try
            {
                var exif = new ExifInterface(filename);
                var meta = Camera?.Meta;
                if (meta != null)
                {
                    if (meta.FocalLength > 0)
                        exif.SetAttribute(ExifInterface.TagFocalLength, $"{(int)Math.Round(meta.FocalLength * 100)}/100");
                    if (meta.ISO > 0)
                        exif.SetAttribute(ExifInterface.TagIsoSpeedRatings, meta.ISO.ToString());
                }
                var location = virtualControl != null && virtualControl.Geotag ? virtualControl.Location : null;
                if (location != null)
                {
                    exif.SetAttribute(ExifInterface.TagGpsLatitude, location.Latitude.ToGpsRational());
                    // The reference letter carries the sign: a negative latitude is south and a
                    // negative longitude is west.
                    exif.SetAttribute(ExifInterface.TagGpsLatitudeRef, location.Latitude < 0 ? "S" : "N");
                    exif.SetAttribute(ExifInterface.TagGpsLongitude, location.Longitude.ToGpsRational());
                    exif.SetAttribute(ExifInterface.TagGpsLongitudeRef, location.Longitude < 0 ? "W" : "E");
                }
                exif.SaveAttributes();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// The custom album under Pictures when one is set, else the camera folder under DCIM.
        /// </summary>
        public Java.IO.File GetOutputGalleryFolder()
        {
            var folder = string.IsNullOrEmpty(CaptureCustomFolder)
                ? new Java.IO.File(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDcim), "Camera")
                : new Java.IO.File(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures), CaptureCustomFolder);
            // A missing folder is created first, so the FileStream can open the file.
            if (!folder.Exists())
                folder.Mkdirs();
            return folder;
        }

        /// <summary>
        /// Lets the gallery know the file.
        /// </summary>
        public void PublishFile(string filename)
        {
            // The save runs on the camera thread and can finish after the fragment has detached,
            // so the application context stands in then.
            var context = Context ?? Android.App.Application.Context;
            // The scan lets the gallery list the new file. No completion callback is given.
            MediaScannerConnection.ScanFile(context, new[] { filename }, new[] { "image/jpeg" }, null);
        }

        public void ShowToast(string text)
        {
            // It can be called from the camera thread because the toast is posted to the UI
            // thread. Nothing shows when the fragment has no activity.
            var activity = Activity;
            activity?.RunOnUiThread(() => Toast.MakeText(activity, text, ToastLength.Short).Show());
        }

        #endregion

        #region Orientation

        void OnOrientationChanged(int degrees)
        {
            // The unknown value, reported for example when the device lies flat, keeps the last
            // orientation.
            if (degrees == OrientationEventListener.OrientationUnknown)
                return;
            physicalOrientation = degrees.ToQuarterTurn();
            // Holding the device upright gives physicalOrientation 0 and so DeviceOrientation 90.
            // Upside down gives 180 and so 270.
            var deviceOrientation = (physicalOrientation + 90) % 360;
            if (deviceOrientation != DeviceOrientation)
            {
                DeviceOrientation = deviceOrientation;
                MainThread.BeginInvokeOnMainThread(() => OnUpdateOrientation?.Invoke(this, EventArgs.Empty));
            }
            // The sensor-to-screen turn depends on the display rotation, so the transform is
            // rebuilt only when that rotation has changed.
            if (Activity != null && Activity.WindowManager.DefaultDisplay.Rotation.ToDegrees() != displayRotation)
                UpdateTextureTransform();
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// It forwards sensor angles to the fragment, and is enabled and disabled with the camera.
        /// </summary>
        class OrientationListener : OrientationEventListener
        {
            readonly CameraFragment owner;

            public OrientationListener(Context context, CameraFragment owner) : base(context)
            {
                this.owner = owner;
            }

            public override void OnOrientationChanged(int orientation)
            {
                owner.OnOrientationChanged(orientation);
            }
        }

        class ScaleListener : ScaleGestureDetector.SimpleOnScaleGestureListener
        {
            readonly CameraFragment owner;

            public ScaleListener(CameraFragment owner)
            {
                this.owner = owner;
            }

            public override bool OnScale(ScaleGestureDetector detector)
            {
                // Pinch factors multiply into the current total zoom and apply at once. A pinch
                // during a still capture scales only the texture.
                owner.SetZoom(owner.ZoomScale * detector.ScaleFactor, true);
                return true;
            }
        }

        class PreviewListener : Java.Lang.Object, ImageReader.IOnImageAvailableListener
        {
            readonly CameraFragment owner;

            public PreviewListener(CameraFragment owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// It runs on the camera thread for each preview image.
            /// </summary>
            public void OnImageAvailable(ImageReader reader)
            {
                owner.OnPreviewImage(reader);
            }
        }

        class CameraStateCallback : CameraDevice.StateCallback
        {
            readonly CameraFragment owner;

            public CameraStateCallback(CameraFragment owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// It runs on the camera thread and goes on to session creation.
            /// </summary>
            public override void OnOpened(CameraDevice camera)
            {
                owner.OnOpened(camera);
            }

            public override void OnDisconnected(CameraDevice camera)
            {
                // The device is closed in every case, but the field is cleared only if it still
                // holds this device, so a stale device cannot clear a newer one.
                camera.Close();
                lock (owner.cameraLock)
                {
                    if (owner.cameraDevice == camera)
                        owner.cameraDevice = null;
                }
            }

            public override void OnError(CameraDevice camera, [GeneratedEnum] CameraError error)
            {
                camera.Close();
                lock (owner.cameraLock)
                {
                    if (owner.cameraDevice == camera)
                        owner.cameraDevice = null;
                }
                // Unlike a disconnect, an error is also shown to the user.
                owner.ShowToast(Forms.Common.ResX.ResStrings.Error);
            }
        }

        class SessionCallback : CameraCaptureSession.StateCallback
        {
            readonly CameraFragment owner;

            public SessionCallback(CameraFragment owner)
            {
                this.owner = owner;
            }

            public override void OnConfigured(CameraCaptureSession session)
            {
                owner.OnConfigured(session);
            }

            public override void OnConfigureFailed(CameraCaptureSession session)
            {
                // It only shows a toast. No preview starts and no capture state is changed.
                owner.ShowToast(Forms.Common.ResX.ResStrings.Error);
            }
        }

        class StillCaptureCallback : CameraCaptureSession.CaptureCallback
        {
            readonly CameraFragment owner;

            public StillCaptureCallback(CameraFragment owner)
            {
                this.owner = owner;
            }

            public override void OnCaptureCompleted(CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result)
            {
                // When the still's request completes, the focus is released and the preview
                // repeats again.
                owner.UnlockFocus();
            }

            public override void OnCaptureFailed(CameraCaptureSession session, CaptureRequest request, CaptureFailure failure)
            {
                owner.UnlockFocus();
                // On failure the preview also resumes first, and then the capture state is reset
                // and a ToData caller is told with null.
                owner.CaptureFailed();
            }
        }

        #endregion
    }
}
