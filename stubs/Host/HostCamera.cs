// Stand-in for the phone's camera under the Forms CameraPreview, as NorvoNia.Droid's CameraViewPreviewRenderer and its
// CameraFragment play it on Android: a back camera (1/2.3" sensor, 4.38 mm lens, mounted at 90°, digital zoom up to
// 8x) whose frames are read from an image file. It opens when the view is shown and enabled, reports the device, the
// preview and capture sizes and the focal length it zooms to (the sensor crops, the texture scales the rest), obeys
// CommandToRenderer and resets it, saves a picture, turned upright, into the gallery folder and hands frames to Skia.
// The user's answer to the permission requests is given here too.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Content.Camera.Models;
using SkiaSharp;
using Xamarin.Essentials;

namespace NorvoNia.Headless
{
    public class HostCamera : ICameraViewRenderer
    {
        const int SensorOrientation = 90;
        const double MaxZoom = 8;

        static readonly ConditionalWeakTable<CameraPreview, HostCamera> renderers = new ConditionalWeakTable<CameraPreview, HostCamera>();

        /// <summary>The renderers of the views shown, as the Android renderer keeps them.</summary>
        public static List<HostCamera> Instances { get; } = new List<HostCamera>();

        /// <summary>The image file the camera sees.</summary>
        public static string FramePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Camera", "frame.jpg");

        /// <summary>The user's answer when the app asks for the camera or the storage.</summary>
        public static bool PermissionGranted { get; set; } = true;

        /// <summary>Where pictures are saved: the app's data folder, in the custom album when one is set.</summary>
        public static string GalleryFolder(string album) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "NorvoNia", "Pictures", album ?? "");

        public static PermissionStatus AnswerPermission(Permissions.BasePermission permission)
        {
            if (permission is Permissions.Camera || permission is Permissions.StorageWrite)
                return PermissionGranted ? PermissionStatus.Granted : PermissionStatus.Denied;
            return PermissionStatus.Granted;
        }

        /// <summary>Gives a renderer to a view that comes into view, once, as the Android platform does.</summary>
        public static void Attach(CameraPreview view) => renderers.GetValue(view, v => new HostCamera(v));

        readonly CameraPreview view;
        bool created, running, capturing;
        SKBitmap frame;
        double zoom = 1, crop = 1, viewportScale = 1;

        /// <summary>Every command the view sent, in order.</summary>
        public List<string> Commands { get; } = new List<string>();

        public bool IsRunning => running;

        HostCamera(CameraPreview view)
        {
            this.view = view;
            Instances.Add(this);
            if (view.IsEnabled)
                CreateNative();
            view.PropertyChanged += OnControlPropertyChanged;
            view.SizeChanged += (sender, e) => Measure();
        }

        void CreateNative()
        {
            created = true;
            view.State = CameraState.Opened;
            view.Orientation = DeviceOrientation.Portrait;
            view.PlatformRenderer = this;
        }

        void OnControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (e.PropertyName == "IsEnabled")
                {
                    if (!created && view.IsEnabled && Instances.Contains(this))
                        CreateNative();
                    return;
                }
                if (!created)
                    return;
                if (e.PropertyName == "FocalLength")
                    SetZoom(view.FocalLength / (FocalLength35mm * viewportScale));
                else if (e.PropertyName == "DisplayMode")
                    Measure();
                else if (e.PropertyName == "CommandToRenderer" && view.CommandToRenderer != null)
                {
                    var command = view.CommandToRenderer;
                    Commands.Add(command);
                    if (command == "Resume")
                        Resume();
                    else if (command == "HardPause")
                        running = false;
                    else if (command == "Destroy")
                        Destroy();
                    else if ((command == "TakePicture" || command == "TakePictureHigh") && running)
                        TakePicture();
                    else if ((command == "PickColor" || command == "PickColorWhite") && running)
                        PickColor(command == "PickColorWhite");
                    view.CommandToRenderer = null;
                }
            });
        }

        static CameraUnit Device => new CameraUnit { Id = "0", SensorWidth = 6.17, SensorHeight = 4.55, FocalLength = 4.38 };

        double FocalLength35mm => Device.FocalLength * Device.SensorCropFactor;

        void Resume()
        {
            foreach (var other in Instances)
                if (other != this)
                    other.running = false;
            if (frame == null)
                frame = SKBitmap.Decode(FramePath);
            running = true;
            view.CameraDevice = Device;
            view.CaptureWidth = view.PreviewWidth = frame.Width;
            view.CaptureHeight = view.PreviewHeight = frame.Height;
            Measure();
            ReportFocalLength();
        }

        void Destroy()
        {
            running = created = false;
            Instances.Remove(this);
            view.PlatformRenderer = null;
            view.PropertyChanged -= OnControlPropertyChanged;
        }

        // The texture view's fit of the preview, rotated by the sensor, into the view (AutoFitTextureView.OnMeasure,
        // Fill handed on as AspectFillY as the fragment does): how much of the preview the view crops.
        void Measure()
        {
            double width = (int)(view.Width * DeviceDisplay.MainDisplayInfo.Density), height = (int)(view.Height * DeviceDisplay.MainDisplayInfo.Density);
            if (frame == null || width <= 0 || height <= 0)
                return;
            double aspect = (double)frame.Height / frame.Width, x, y;
            if (view.DisplayMode == StretchModes.Fill || view.DisplayMode == StretchModes.AspectFillY || view.DisplayMode == StretchModes.None)
            {
                x = width / height;
                y = height / width;
                var grow = x > aspect ? y / (aspect / x) - y : x < aspect ? aspect - x : 0;
                viewportScale = 1 + grow;
            }
            else
            {
                double newWidth = width, newHeight = (int)(width / aspect);
                if (newHeight > height)
                {
                    newHeight = height;
                    newWidth = (int)(height * aspect);
                }
                viewportScale = 1 + Math.Max(newWidth / newHeight - 1, newHeight / newWidth - 1);
            }
            if (running)
                ReportFocalLength();
        }

        void SetZoom(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || value <= 0 || value == zoom)
                return;
            zoom = value;
            crop = Math.Max(1, Math.Min(MaxZoom, value));
            ReportFocalLength();
        }

        void ReportFocalLength()
        {
            view.FocalLength = FocalLength35mm * zoom * viewportScale;
            view.Zoom = zoom;
            view.TextureScale = zoom / crop;
            view.ViewportScale = viewportScale;
        }

        // The still as the sensor gives it: the middle 1/crop of the image, at the full size, turned by the given angle.
        SKBitmap Capture(int rotation)
        {
            var turned = rotation == 90 || rotation == 270;
            var shot = new SKBitmap(turned ? frame.Height : frame.Width, turned ? frame.Width : frame.Height);
            using (var canvas = new SKCanvas(shot))
            {
                float w = (float)(frame.Width / crop), h = (float)(frame.Height / crop);
                canvas.Translate(shot.Width / 2f, shot.Height / 2f);
                canvas.RotateDegrees(rotation);
                canvas.DrawBitmap(frame, SKRect.Create((frame.Width - w) / 2, (frame.Height - h) / 2, w, h), SKRect.Create(-frame.Width / 2f, -frame.Height / 2f, frame.Width, frame.Height));
            }
            return shot;
        }

        // The colour at the preview's centre of the image before the camera now, as the positive shows it (the frame
        // inverted), the form the fragment's manual curves read.
        void PickColor(bool white)
        {
            using (var seen = SKBitmap.Decode(FramePath))
            {
                var centre = seen.GetPixel(seen.Width / 2, seen.Height / 2);
                var color = Xamarin.Forms.Color.FromRgb(255 - centre.Red, 255 - centre.Green, 255 - centre.Blue);
                if (white)
                    view.WhiteColor = color;
                else
                    view.BlackColor = color;
            }
        }

        void TakePicture()
        {
            view.IsTakingPhoto = true;
            using (var shot = Capture(SensorOrientation))
            using (var data = shot.Encode(SKEncodedImageFormat.Jpeg, 95))
            using (var stream = data.AsStream())
                SaveStreamAsFile(stream, Path.Combine(Folder(), $"IMG_{DateTime.Now:yyyyMMdd_HHmmss_fff}.jpg"), 0);
        }

        string Folder()
        {
            var folder = GalleryFolder(view.CaptureCustomFolder);
            Directory.CreateDirectory(folder);
            return folder;
        }

        void SaveStreamAsFile(Stream input, string fullFilename, double sensor)
        {
            using (var file = new FileStream(fullFilename, FileMode.Create))
                input.CopyTo(file);
            view.SavedFilename = fullFilename;
            view.SavedRotation = sensor;
        }

        public async Task<SKBitmap> TakePictureForSkia()
        {
            if (capturing || !running)
                return null;
            capturing = true;
            view.IsTakingPhoto = true;
            var shot = new TaskCompletionSource<SKBitmap>();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                view.SavedRotation = SensorOrientation;
                shot.SetResult(Capture(0));
            });
            var bitmap = await shot.Task;
            capturing = false;
            return bitmap;
        }

        public Task<bool> SaveJpgStreamToGallery(Stream stream, string filename, double sensor, string exifFromAnotherFilename = null)
        {
            SaveStreamAsFile(stream, Path.Combine(Folder(), filename), sensor);
            return Task.FromResult(true);
        }
    }
}
