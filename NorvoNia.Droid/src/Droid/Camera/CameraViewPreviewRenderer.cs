/*
 * Bridges a Forms CameraPreview element to a native CameraView on Android. When an element is
 * attached and enabled, the renderer builds the native view, copies the filter, display mode,
 * gamma and capture settings onto it, and subscribes to its FPS, orientation and property events
 * so that camera, size, zoom and focal values flow back to the element. Changes on the element
 * flow the other way through OnControlPropertyChanged, which also runs string commands such as
 * TakePicture, Resume or Destroy and then clears the command. A static list of live renderers lets
 * one renderer close the other renderers' cameras before opening or resuming its own. Pictures can
 * be captured into a Skia bitmap by polling a flag that the native capture callback clears, or
 * saved to a file and published to the gallery.
 */
using NorvoNia.Forms;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Specials;
using Android.Content;
using Android.Hardware.Camera2;
using Android.Widget;
using Android.Graphics;
using SkiaSharp.Views.Android;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Java.Lang;
using Android.OS;
using Xamarin.Forms.Platform.Android;
using System.IO;
using Environment = Android.OS.Environment;
using AndroidX.Fragment.App;
using View = Android.Views.View;
using Android.Views;
using Android.Views.Animations;
using Android.Provider;
using NorvoNia.Droid.Camera.Views;
using NorvoNia.Forms.Common.ResX;
using Xamarin.Essentials;
using Exception = System.Exception;
using Thread = System.Threading.Thread;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Forms.Content.Camera.Controls.CameraPreview), typeof(NorvoNia.Droid.Camera.CameraViewPreviewRenderer))]
namespace NorvoNia.Droid.Camera
{
    public class CameraViewPreviewRenderer : ViewRenderer<Xamarin.Forms.View, CameraView>, ICameraViewRenderer
    {
        /// <summary>
        /// Set while TakePictureForSkia waits and cleared by the capture callback; a second call
        /// made while it is set returns null at once.
        /// </summary>
        protected bool isCapturingBitmap = false;
        protected CameraView nativeControl;
        /// <summary>
        /// The attached element; set to null when the old element is detached in OnElementChanged.
        /// </summary>
        protected CameraPreview FormsControl;

        /// <summary>
        /// Guards SubscribeToNativeControl so the three handlers are added at most once per
        /// subscribe and unsubscribe cycle.
        /// </summary>
        bool subscribed;

        /// <summary>
        /// Switches the capture location to ToData so the native control hands the picture to the
        /// CapturedImage callback. It then starts the flash and the capture on the main thread and
        /// polls every 10 ms until the callback clears isCapturingBitmap, after which the element's
        /// own capture location is restored.
        /// </summary>
        public async Task<SKBitmap> TakePictureForSkia()
        {
            if (isCapturingBitmap) return null;
            Bitmap capturedBitmap = null;
            // Replaces any earlier callback on the control; it stores the bitmap and releases the
            // wait loop below.
            nativeControl.Control.CapturedImage = (bitmap) =>
            {
                capturedBitmap = bitmap;
                isCapturingBitmap = false;
            };
            FormsControl.IsTakingPhoto = true;
            // Set before the capture is queued, so the loop below cannot see false before the
            // callback has run.
            isCapturingBitmap = true;
            nativeControl.Control.CaptureLocation = CaptureLocationType.ToData;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                nativeControl.FlashScreen(250);
                nativeControl.Control.TakePicture();
            });

            while (isCapturingBitmap)
            {
                await Task.Delay(10);
            }
            // Restores the element's chosen location so that later captures triggered by commands
            // use it again.
            nativeControl.Control.CaptureLocation = FormsControl.CaptureLocation;

            // A null bitmap from the callback yields null here.
            var bitmap = capturedBitmap?.ToSKBitmap();
            return HandleOrientation(bitmap, nativeControl.Control.SavedRotation);
        }
        
        /// <summary>
        /// Every renderer that has an element attached; entries are added and removed in
        /// OnElementChanged and walked by DisableOtherCameras.
        /// </summary>
        public static List<CameraViewPreviewRenderer> Instances = new List<CameraViewPreviewRenderer>();

        /// <summary>
        /// Returns the bitmap as given; the sensor rotation is not applied.
        /// </summary>
        public SKBitmap HandleOrientation(SKBitmap bitmap, double sensor)
        {
            return bitmap;
        }

        public void FlashScreen()
        {
            nativeControl?.FlashScreen(250);
        }

        /// <summary>
        /// Creates or overwrites the file by copying the stream from its current position, then
        /// reports the path and rotation to the element.
        /// </summary>
        public void SaveStreamAsFile(Stream inputStream, string fullFilename, double sensor)
        {
            using (var fileStream = new FileStream(fullFilename, FileMode.Create))
            {
                inputStream.CopyTo(fileStream);
            }
            FormsControl.SavedFilename = fullFilename;
            FormsControl.SavedRotation = sensor;
        }

        /// <summary>
        /// Writes into the native control's gallery folder and asks the control to publish the
        /// file; returns true once both calls return, and exceptions propagate.
        /// </summary>
        public async Task<bool> SaveJpgStreamToGallery(Stream stream, string filename, double sensor, string exifFromAnotherFilename = null)
        {
            var filenameToCapture = System.IO.Path.Combine(nativeControl.Control.GetOutputGalleryFolder().AbsolutePath, filename);

            SaveStreamAsFile(stream, filenameToCapture, sensor);

            nativeControl.Control.PublishFile(filenameToCapture);
            return true;
        }

        /// <summary>
        /// Does nothing when there is no native control; unlike the command path, it does not set
        /// IsTakingPhoto.
        /// </summary>
        public void TakePicture()
        {
            if (nativeControl?.Control!=null)
            {
                nativeControl.Control.TakePicture();
                nativeControl.FlashScreen();
            }


        }

        /// <summary>
        /// Registers an already written JPEG with MediaStore by its path, using the OwnerTitle
        /// resource as both title and description, and records the path and rotation on the
        /// element.
        /// </summary>
        public void AddFileToGallery(string filename, double sensor)
        {
            var values = new ContentValues();
            values.Put(MediaStore.Images.ImageColumns.Data, filename);
            values.Put(MediaStore.Images.ImageColumns.Title, ResStrings.OwnerTitle);
            values.Put(MediaStore.Images.ImageColumns.MimeType, "image/jpeg");
            values.Put(MediaStore.Images.ImageColumns.Description, ResStrings.OwnerTitle);
            FormsControl.SavedFilename = filename;
            FormsControl.SavedRotation = sensor;
            Context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
        }

        public void Disable()
        {
            nativeControl?.Control?.CloseCamera(true);
        }

        /// <summary>
        /// With all false, closes the camera of every other live renderer; with all true, closes
        /// this one's as well.
        /// </summary>
        public void DisableOtherCameras(bool all = false)
        {
            foreach (var instance in Instances)
            {
                bool tr = false;
                if (all || instance != this)
                {
                    tr = true;
                }
                if (tr)
                {
                    instance.Disable();
                }
            }
        }

        /// <summary>
        /// Runs only for an enabled element and first closes the other renderers' cameras. Settings
        /// are copied before SubscribeToNativeControl, so this renderer's handlers don't see those
        /// first assignments. State Opened and PlatformRenderer are set last.
        /// </summary>
        private void CreateNative(CameraPreview formsControl)
        {
            if (!FormsControl.IsEnabled) return;
            DisableOtherCameras();
            nativeControl = new CameraView(Context, NorvoNia.Specials.Extensions.RndExtensions.CreateRandom(464, 6128));
            UpdateBackgroundColor();
            SetNativeControl(nativeControl);
            nativeControl.Control.Effect = FormsControl.Filter;
            nativeControl.Control.DisplayMode = FormsControl.DisplayMode;
            nativeControl.Control.Gamma = (float)FormsControl.Gamma;
            nativeControl.Control.CaptureLocation = formsControl.CaptureLocation;
            nativeControl.Control.CaptureCustomFolder = formsControl.CaptureCustomFolder;
            // Called directly with nulls because the orientation event has no handler yet.
            OnUpdateOrientation(null, null);
            SubscribeToNativeControl();
            nativeControl.Control.SetVirtualControl(formsControl);
            FormsControl.State = CameraState.Opened;
            formsControl.PlatformRenderer = this;
        }

        public CameraViewPreviewRenderer(Context context) : base(context)
        {
        }


        /// <summary>
        /// Detaching works in this order: remove from Instances, unlink PlatformRenderer,
        /// unsubscribe the native events, destroy the native view, then stop listening to the old
        /// element. Attaching registers the renderer and builds the native view only when none
        /// exists yet.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                // Unsubscribe
                Instances.Remove(this);
                if (nativeControl != null && nativeControl.Control != null)
                {
                    FormsControl.PlatformRenderer = null;
                    // Must run before Control is set to null, because unsubscribing reads
                    // nativeControl.Control.
                    SubscribeToNativeControl(false);
                    nativeControl.Destroy();
                    nativeControl.Control = null;
                    nativeControl = null;
                }
                e.OldElement.PropertyChanged -= OnControlPropertyChanged;
                FormsControl = null;
            }

            if (e.NewElement != null)
            {
                // Subscribe
                if (!Instances.Contains(this)) Instances.Add(this);

                FormsControl = (CameraPreview)e.NewElement;
                // Control stays null when the element is disabled; OnControlPropertyChanged
                // creates it later, once IsEnabled turns true.
                if (Control == null)
                {

                    CreateNative(FormsControl);
                }
                e.NewElement.PropertyChanged += OnControlPropertyChanged;
            }


        }

        /// <summary>
        /// Pass false to remove the three handlers and reset the flag, so that a later call can add
        /// them again.
        /// </summary>
        protected void SubscribeToNativeControl(bool activate = true)
        {
            if (activate)
            {
                if (subscribed == false)
                {
                    subscribed = true;
                    nativeControl.Control.OnUpdateFPS += OnUpdateFPS;
                    nativeControl.Control.OnUpdateOrientation += OnUpdateOrientation;
                    nativeControl.Control.PropertyChanged += OnNativeControlPropertyChanged;
                }
            }
            else
            {
                nativeControl.Control.OnUpdateFPS -= OnUpdateFPS;
                nativeControl.Control.OnUpdateOrientation -= OnUpdateOrientation;
                nativeControl.Control.PropertyChanged -= OnNativeControlPropertyChanged;
                subscribed = false;
            }

        }

        void OnNativeControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "State") return;
            if (FormsControl != null)
            {
                if (e.PropertyName == "Camera")
                {
                    FormsControl.CameraDevice = nativeControl.Control.Camera;
                }
                else if (e.PropertyName == "SavedFilename")
                {
                    FormsControl.SavedFilename = nativeControl.Control.SavedFilename;
                }
                else if (e.PropertyName == "SavedRotation")
                {
                    FormsControl.SavedRotation = nativeControl.Control.SavedRotation;
                }
                else if (e.PropertyName == "CaptureWidth")
                {
                    FormsControl.CaptureWidth = nativeControl.Control.CaptureWidth;
                }
                else if (e.PropertyName == "CaptureHeight")
                {
                    FormsControl.CaptureHeight = nativeControl.Control.CaptureHeight;
                }
                else if (e.PropertyName == "PreviewWidth")
                {
                    FormsControl.PreviewWidth = nativeControl.Control.PreviewWidth;
                }
                else if (e.PropertyName == "PreviewHeight")
                {
                    FormsControl.PreviewHeight = nativeControl.Control.PreviewHeight;
                }
                else if (e.PropertyName == "Camera")
                {
                    FormsControl.CameraDevice = nativeControl.Control.Camera;
                }
                else if (e.PropertyName == "ZoomScale" || e.PropertyName == "ZoomScaleTexture" ||
                         e.PropertyName == "FocalLength" || e.PropertyName == "ViewportScale")
                {
                    // Each of these four values changes the effective focal length, so all of them
                    // are republished together.
                    ReportFocalLength();
                }
            }
        }

        public void ReportFocalLength()
        {
            // The effective focal length is the lens focal length times zoom times viewport scale;
            // for example, 4.0 × 2.0 × 1.5 gives 12.0.
            var focal = nativeControl.Control.FocalLength * nativeControl.Control.ZoomScale * nativeControl.Control.ViewportScale;
            FormsControl.FocalLength = focal;
            FormsControl.Zoom = nativeControl.Control.ZoomScale;
            FormsControl.TextureScale = nativeControl.Control.ZoomScaleTexture;
            FormsControl.ViewportScale = nativeControl.Control.ViewportScale;
        }

        public void SetFocal(double focal)
        {
            // Inverts ReportFocalLength: zoom = focal / (lens focal × viewport scale). For
            // example, 12.0 / (4.0 × 1.5) = 2.0; a NaN result, as from 0/0, is skipped.
            var zoom = focal / (nativeControl.Control.FocalLength * nativeControl.Control.ViewportScale);

            if (!double.IsNaN(zoom))
            {
                nativeControl.Control.SetZoom((float)zoom, true);
            }
        }

        void OnUpdateFPS(object sender, EventArgs e)
        {
            FormsControl.FPS = nativeControl.Control.FPS;
        }

        /// <summary>
        /// A transparent element background paints the renderer itself black; any other color is
        /// applied to the native view.
        /// </summary>
        public void UpdateBackgroundColor()
        {
            if (FormsControl.BackgroundColor != Xamarin.Forms.Color.Transparent)
            {
                nativeControl.SetBackgroundColor(FormsControl.BackgroundColor.ToAndroid());
            }
            else
            {
                this.SetBackgroundColor(Color.Black);
            }
        }

        /// <summary>
        /// Maps the native device orientation to the element's orientation and the preview
        /// rotation: 90 gives Portrait with 270, 270 gives PortraitUpsideDown with 90, 180 gives
        /// Landscape with 180, and any other value gives LandscapeLeft with 0.
        /// </summary>
        void OnUpdateOrientation(object sender, EventArgs e)
        {
            if (nativeControl == null) return;



            if (nativeControl.Control.DeviceOrientation == 90)
            {
                FormsControl.Orientation = DeviceOrientation.Portrait;
                nativeControl.Control.Orientation = 270;
            }
            else if (nativeControl.Control.DeviceOrientation == 270)
            {
                FormsControl.Orientation = DeviceOrientation.PortraitUpsideDown;
                nativeControl.Control.Orientation = 90;
            }
            else if (nativeControl.Control.DeviceOrientation == 180)
            {
                FormsControl.Orientation = DeviceOrientation.Landscape;
                nativeControl.Control.Orientation = 180;
            }
            else
            {
                FormsControl.Orientation = DeviceOrientation.LandscapeLeft;
                nativeControl.Control.Orientation = 0;
            }
        }

        /// <summary>
        /// Runs on the main thread. IsEnabled is handled before the null check, since it may create
        /// the native view; all other properties need both views present.
        /// </summary>
        void OnControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            EnhancedCamera.ExecuteOnMainThread(() =>
            {
                if (!(sender is CameraPreview w))
                {
                    return;
                }
                try
                {
                    if (e.PropertyName == "IsEnabled")
                    {
                        if (Control == null && FormsControl.IsEnabled)
                            CreateNative(FormsControl);
                        return;
                    }

                    if (nativeControl == null || FormsControl == null) return;

                    if (e.PropertyName == "FocalLength")
                    {
                        SetFocal(FormsControl.FocalLength);
                    }
                    else if (e.PropertyName == "Filter")
                    {
                        nativeControl.Control.Effect = FormsControl.Filter;
                    }
                    else if (e.PropertyName == "CaptureLocation")
                    {
                        nativeControl.Control.CaptureLocation = FormsControl.CaptureLocation;
                    }
                    else if (e.PropertyName == "CaptureCustomFolder")
                    {
                        nativeControl.Control.CaptureCustomFolder = FormsControl.CaptureCustomFolder;
                    }
                    else if (e.PropertyName == "DisplayMode")
                    {
                        nativeControl.Control.DisplayMode = FormsControl.DisplayMode;
                    }
                    else if (e.PropertyName == "Gamma")
                    {
                        float gamma = (float)FormsControl.Gamma;
                        nativeControl.Control.Gamma = gamma;
                    }
                    else if (e.PropertyName == "BackgroundColor")
                    {
                        UpdateBackgroundColor();
                    }
                    else if (e.PropertyName == "CommandToRenderer")
                    {
                        // TakePictureHigh and TakePicture take the same steps here.
                        if (w.CommandToRenderer == "TakePictureHigh")
                        {
                            FormsControl.IsTakingPhoto = true;
                            nativeControl.FlashScreen();
                            nativeControl.Control.TakePicture();
                        }
                        else if (w.CommandToRenderer == "TakePicture")
                        {
                            FormsControl.IsTakingPhoto = true;
                            nativeControl.FlashScreen();
                            nativeControl.Control.TakePicture();
                        }
                        else if (w.CommandToRenderer == "Destroy")
                        {
                            if (nativeControl != null)
                            {
                                nativeControl.Control?.Stop();
                            }
                            // Runs the detach path of OnElementChanged with this element as the
                            // old one, which unsubscribes and destroys the native view.
                            OnElementChanged(new ElementChangedEventArgs<Xamarin.Forms.View>(FormsControl, null));
                        }
                        else if (w.CommandToRenderer == "HardPause")
                        {
                            nativeControl?.Control?.Stop();
                        }
                        else if (w.CommandToRenderer == "Resume")
                        {
                            // Closes the other renderers' cameras before resuming, so only this
                            // camera runs.
                            DisableOtherCameras();
                            nativeControl.Control.Resume();
                        }
                        else if (w.CommandToRenderer == "PickColor" || w.CommandToRenderer == "PickColorWhite")
                        {
                            // PickColorWhite passes true and PickColor passes false.
                            nativeControl.Control.PickColor(w.CommandToRenderer == "PickColorWhite");
                        }
                        w.CommandToRenderer = null;
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions are written to the console and not rethrown.
                    Console.WriteLine(exception);
                }
                finally
                {
                    // Clearing the command here, even after an exception, lets the same command be
                    // sent again; the change notification this raises carries null, which matches
                    // no command.
                    w.CommandToRenderer = null;
                }
            });
        }
    }
}
