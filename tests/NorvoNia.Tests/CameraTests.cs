/*
 * Drives the camera pages of a fresh app through the headless host, checking what each tap does to
 * the preview, the host camera and the saved preferences. Open reaches a page through the side
 * menu. Tap(Element, string) finds a button by the name of the handler it runs. See writes a
 * one-colour PNG and points the static HostCamera.FramePath at it, so any test that uses it must
 * restore the path itself. The tests cover the negative page's filters, picked colour points,
 * gamma and modes, then the viewfinder's lenses, frames, calibration, fog and photo, then the
 * permission retry and the single camera report.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Forms.Controls;
using NorvoNia.Headless;
using NorvoNia.Touch;
using Label = Xamarin.Forms.Label;
using Xamarin.Essentials;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xunit;
using static NorvoNia.Tests.TestApp;

namespace NorvoNia.Tests
{
    public class CameraTests
    {
        // Opens a menu entry as the user taps it, and gives the content of the page it shows.
        static T Open<T>(string title) where T : Element
        {
            // The menu tap switches the current page. Its content is then cast, so asking for the
            // wrong page type throws InvalidCastException instead of returning null.
            TapMenu(title);
            return (T)ContentOf(Host.Platform.CurrentPage);
        }

        static void Tap(IWithTouch view) => TestApp.Tap(view);

        // The button of the page that runs the handler of that name.
        static void Tap(Element content, string handler)
        {
            // Reads the non-public instance field that backs the Tapped event. Its value is the
            // multicast delegate of the subscribed handlers, so a button can be matched by a
            // handler's method name when no x:Name is available. First throws if no touch view has
            // such a handler.
            var field = typeof(GestureHandler).GetField(nameof(GestureHandler.Tapped), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var button = content.Descendants().OfType<IWithTouch>().First(v => field.GetValue(v.GestureHandler) is Delegate d && d.GetInvocationList().Any(h => h.Method.Name == handler));
            Tap(button);
        }

        /// <summary>
        /// Walks up the parent chain, and the root's null parent counts as shown. A visible label
        /// inside a hidden container is therefore not shown, which is what the settings-panel
        /// checks rely on.
        /// </summary>
        static bool Shown(Element view) => view == null || !(view is VisualElement v && !v.IsVisible) && Shown(view.Parent);

        /// <summary>
        /// Throws InvalidOperationException when no label text matches, so a bare call also serves
        /// as an assertion that the label exists.
        /// </summary>
        static Label LabelOf(Element content, Func<string, bool> text) => content.Descendants().OfType<Label>().First(l => text(l.Text));

        // Puts an image of one colour before the host's camera.
        static void See(SkiaSharp.SKColor color)
        {
            using (var scene = new SkiaSharp.SKBitmap(8, 6))
            {
                // The whole 8×6 frame gets one colour, so whatever point the camera samples reads
                // that colour.
                scene.Erase(color);
                // The assignment sets the static FramePath as a side effect and also supplies the
                // file name; the colour in the name keeps different scenes in different files.
                File.WriteAllBytes(HostCamera.FramePath = Path.Combine(Path.GetTempPath(), $"norvonia-{color}.png"), scene.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray());
            }
        }

        [Fact]
        public void NegativeCameraFiltersGammaModesAndPicture()
        {
            TestApp.Start();
            var page = Open<ContentCameraNegative>(ResStrings.CameraFull);
            var camera = page.FindByName<CameraPreview>("Camera");
            var device = (HostCamera)camera.PlatformRenderer;
            Assert.True(device.IsRunning);
            Assert.Equal(CameraEffect.ColorNegativeAuto, camera.Filter);

            // the filter cycles colour negative -> B&W negative -> colour negative
            Tap(page, "OnTapped_Settings");
            // The mode label is looked up only after the settings panel is opened, and it is
            // checked for visibility there.
            var mode = LabelOf(page, t => t == "Авто");
            Assert.True(Shown(mode));
            Tap(page, "OnTapped_Filter");
            Assert.Equal(CameraEffect.GrayscaleNegative, camera.Filter);
            Assert.Equal("ЧБ", mode.Text);
            // In the B&W negative the mode label stays in place but is hidden.
            Assert.False(Shown(mode));
            Assert.Equal((int)CameraEffect.GrayscaleNegative, Preferences.Get("CameraFilter", 0));
            Tap(page, "OnTapped_Filter");
            Assert.Equal(CameraEffect.ColorNegativeAuto, camera.Filter);

            // manual colour preset: black and white points are picked off what the camera sees (as the positive) and reset
            Tap(page, "OnTapped_Preset");
            Assert.Equal("Вручную", mode.Text);
            Assert.Equal(1, Preferences.Get("CameraColorPreset", 0));
            // See overwrites the static frame path, so the previous path is kept here and put back
            // at the end of the block.
            var seen = HostCamera.FramePath;
            See(new SkiaSharp.SKColor(200, 190, 150));
            Tap(page, "OnTapped_PickBlack");
            See(new SkiaSharp.SKColor(40, 60, 80));
            Tap(page, "OnTapped_PickWhite");
            HostCamera.FramePath = seen;
            // Skip(1) leaves out the first command the device received before the picks, so only
            // the two pick commands are compared.
            Assert.Equal(new[] {"PickColor", "PickColorWhite"}, device.Commands.Skip(1));
            // Each picked channel is 255 minus the channel seen. The frame (200, 190, 150) gives
            // the black point (55, 65, 105), and the frame (40, 60, 80) gives the white point
            // (215, 195, 175).
            Assert.Equal(Color.FromRgb(55, 65, 105), camera.BlackColor);
            Assert.Equal(Color.FromRgb(215, 195, 175), camera.WhiteColor);
            Tap(page, "OnTapped_ResetBlack");
            Tap(page, "OnTapped_ResetWhite");
            Assert.Equal(Color.Black, camera.BlackColor);
            Assert.Equal(Color.White, camera.WhiteColor);
            // Two filter taps make a full cycle, colour to B&W and back to colour. With the manual
            // preset set, the colour negative they land on is the manual one.
            Tap(page, "OnTapped_Filter");
            Tap(page, "OnTapped_Filter");
            Assert.Equal(CameraEffect.ColorNegativeManual, camera.Filter);

            // gamma, fit/fill, front/back
            Tap(page, "OnTapped_Plus");
            // One Plus step raises gamma from 1 by 0.1. The comparison uses 6 decimal places
            // because the sum is a double, and the 0.0 default selects the double overload of
            // Preferences.Get.
            Assert.Equal(1.1, camera.Gamma, 6);
            Assert.Equal(1.1, Preferences.Get("CameraGamma", 0.0), 6);
            Tap(page, "OnTapped_Reset");
            Assert.Equal(1, camera.Gamma);
            // a second finger's Down on a pressed button keeps the look that Up restores
            var button = page.Descendants().OfType<TouchFrame>().First();
            var (opacity, color) = (button.Opacity, button.BackgroundColor);
            // Only Down and Up reach the handler here, never Tapping or Tapped, so no button
            // action runs while the pressed look is checked.
            Host.Do(() =>
            {
                button.GestureHandler.OnDown(new DownUpEventArgs());
                button.GestureHandler.OnDown(new DownUpEventArgs());
                button.GestureHandler.OnUp(new DownUpEventArgs());
            });
            Assert.Equal(opacity, button.Opacity);
            Assert.Equal(color, button.BackgroundColor);
            var fill = camera.ViewportScale;
            Tap(page, "OnTapped_Screen");
            Assert.Equal(StretchModes.Fit, camera.DisplayMode);
            // Switching from fill to fit must raise the viewport scale above the value recorded
            // before the tap.
            Assert.True(camera.ViewportScale > fill);
            Assert.Equal((int)StretchModes.Fit, Preferences.Get("CameraDisplayMode", 0));
            Tap(page, "OnTapped_Switch");
            Assert.Equal(CameraPosition.Front, camera.Position);
            Tap(page, "OnTapped_Close");
            // Closing the settings panel hides the mode label again.
            Assert.False(Shown(mode));

            // the picture is asked of the camera (after the location is refreshed)
            Tap(page, "OnTapped_Capture2");
            // The capture finishes asynchronously, so the host is pumped until the last command
            // sent to the device is the high-quality picture request.
            Assert.True(Host.RunUntil(() => device.Commands.LastOrDefault() == "TakePictureHigh"));

            // another tab is chosen: the camera pauses
            Host.Do(() => TestApp.Tabs.CurrentPage = TestApp.Tabs.Children[1]);
            Assert.False(device.IsRunning);
            // Pausing is reported to the device as its most recent command.
            Assert.Equal("HardPause", device.Commands.Last());
        }
    
        /// <summary>
        /// Every viewfinder test starts a new app, so each one begins from default lenses and
        /// preferences.
        /// </summary>
        static ContentCameraZoom OpenViewfinder(out CameraPreview camera)
        {
            TestApp.Start();
            var page = Open<ContentCameraZoom>(ResStrings.ViewfinderFull);
            camera = page.FindByName<CameraPreview>("Camera");
            return page;
        }

        /// <summary>
        /// Formats each frame's focal distance the way the lens labels read, so lists can be
        /// compared as strings.
        /// </summary>
        static string[] Lenses(ContentCameraZoom page) => page.PresetFrames.Select(f => $"{f.Preset.FocalDistance} mm").ToArray();

        [Fact]
        public void ViewfinderFramesLensesCalibrationAndFog()
        {
            var page = OpenViewfinder(out var camera);
            var frames = page.FindByName<ViewportFrames>("ViewportFrames");
            Assert.NotNull(camera.CameraDevice);
            Assert.Equal(new[] {"35 mm", "50 mm"}, Lenses(page));
            LabelOf(page, t => t == "35 mm");
            // the camera zoomed to the first lens, whose frame fills the width and is the outer one
            var zoom = LabelOf(page, t => t == $"{35 / camera.CameraDevice.FocalLength / camera.CameraDevice.SensorCropFactor / camera.ViewportScale:0.0}x");
            Assert.Equal(35, camera.FocalLength, 6);
            // The first lens's frame width matches the frames view width, rounded to whole units.
            Assert.Equal(frames.Width, page.PresetFrames[0].FrameWidth, 0);
            // The longer 50 mm lens gets a narrower frame inside the 35 mm one.
            Assert.True(page.PresetFrames[1].FrameWidth < page.PresetFrames[0].FrameWidth);
            Assert.Equal(page.PresetFrames[0].Id, frames.OuterFrameId);

            // The focal tap moves to the next lens. The second tap, a few lines below, wraps
            // around to the first.
            Tap(page, "OnTapped_Focal");
            Assert.Equal(50, camera.FocalLength, 6);
            Assert.Equal(50, page.CurrentFocalLengthPreset, 6);
            Assert.Equal($"{camera.Zoom:0.0}x", zoom.Text);
            Assert.Equal(frames.Width, page.PresetFrames[1].FrameWidth, 0);
            Assert.Equal(page.PresetFrames[1].Id, frames.OuterFrameId);
            Tap(page, "OnTapped_Focal");
            Assert.Equal(35, camera.FocalLength, 6);

            // calibration: the camera's focal is set 1 mm shorter, the frames keep their lens
            Tap(page, "OnTapped_Settings");
            Tap(page, "OnTapped_Plus");
            Assert.Equal(1, Preferences.Get("Adjustment_35", 0.0));
            Assert.Equal(34, camera.FocalLength, 6);
            Assert.Equal(35, page.CurrentFocalLength35mm, 6);
            Tap(page, "OnTapped_Minus");
            Tap(page, "OnTapped_Minus");
            Assert.Equal(-1, Preferences.Get("Adjustment_35", 0.0));
            Assert.Equal(36, camera.FocalLength, 6);

            Assert.True(frames.FogEnabled);
            Tap(page, "OnTapped_BlackenFrames");
            Assert.False(frames.FogEnabled);
            // Fog defaults to on, so a false read back here with a true default can only come from
            // the saved value.
            Assert.False(Preferences.Get("ContentCameraZoom_Fog", true));

            Tap(page, "OnTapped_Filter");
            Assert.Equal(CameraEffect.Grayscale, camera.Filter);
            // The viewfinder cycles positive and grayscale under its own key, apart from the
            // negative page's CameraFilter.
            Assert.Equal((int)CameraEffect.Grayscale, Preferences.Get("ContentCameraZoom_CameraFilter", 0));
            Tap(page, "OnTapped_Filter");
            Assert.Equal(CameraEffect.Positive, camera.Filter);
        }

        [Fact]
        public void ViewfinderPresetsAndTheirLenses()
        {
            var page = OpenViewfinder(out var camera);

            // 6x7 has no lenses yet: picking it opens the lens editor
            Tap(page, "OnTapped_FocalPreset");
            var list = Host.Platform.CurrentPage;
            Tap(list.Descendants().OfType<IWithTouch>().Last(v => ((Element)v).Descendants().OfType<Label>().Any(l => l.Text == "6x7")));
            // Navigation to the lens editor is asynchronous, so the host is pumped until that page
            // is current.
            Assert.True(Host.RunUntil(() => Host.Platform.CurrentPage is NorvoNia.Xam.EditableListView));
            // The chosen preset is saved under its id "67".
            Assert.Equal("67", Preferences.Get("ContentCameraZoom_Preset", ""));
            LabelOf(page, t => t == "6x7");
            // A preset without lenses produces no frames.
            Assert.Empty(page.PresetFrames);
            var editor = Assert.IsType<NorvoNia.Xam.EditableListView>(Host.Platform.CurrentPage);
            Assert.Equal(string.Format(ResStrings.LensesFor, "6x7"), editor.Title);

            // a lens is added and the list saved in the user presets
            Tap(editor.FindByName<IWithTouch>("BtnAdd"));
            var prompt = (NorvoNia.Xam.PromptEnterInteger)Host.Platform.CurrentPage;
            Host.Do(() => prompt.FindByName<Entry>("ControlEntry").Text = "90");
            Tap(prompt.FindByName<IWithTouch>("BtnOk"));
            Tap(editor.FindByName<IWithTouch>("BtnOk"));
            Assert.Equal(new[] {"90 mm"}, Lenses(page));
            // The lens is saved into the user presets JSON with its value as a string.
            Assert.Contains("\"CameraLens\":\"90\"", Preferences.Get("User_ViewportPresets", ""));
            // The camera focal is the lens value scaled by the current format's crop factor.
            Assert.Equal(90 * page.CurrentFormat.CropFactor, camera.FocalLength, 6);
        }

        [Fact]
        public void ViewfinderTakesFramedPhoto()
        {
            var page = OpenViewfinder(out var camera);
            Tap(page, "OnTapped_CapturePhoto");
            Assert.True(Host.RunUntil(() => camera.SavedFilename != null));
            // The name is "viewfinder-" followed by at least fifteen digits and ".jpg".
            Assert.Matches(@"viewfinder-\d{14}\d+\.jpg$", camera.SavedFilename);
            Assert.False(camera.IsTakingPhoto);

            // the photo, turned upright, is fogged outside the outer frame (35 mm) and not inside it
            var frames = page.FindByName<ViewportFrames>("ViewportFrames");
            using (var photo = SkiaSharp.SKBitmap.Decode(camera.SavedFilename))
            {
                Assert.True(photo.Height > photo.Width);
                // The outer frame's height is scaled from view units to photo pixels, and half of
                // the remaining height is the margin above it. A 4000 px photo, an 800-unit view
                // and a 600-unit frame give 3000 px and a top margin of 500. The samples are then
                // taken at 250 (in the fog) and 510 (inside the frame).
                int top = (int)((photo.Height - page.PresetFrames[0].FrameHeight * photo.Height / frames.Height) / 2);
                SkiaSharp.SKColor fog = frames.FogColor.ToSKColor(), above = photo.GetPixel(photo.Width / 2, top / 2), inside = photo.GetPixel(photo.Width / 2, top + 10);
                // Channel differences summed below 12 count as the fog colour, which leaves room
                // for JPEG loss. The inside sample must differ from it by more than 60.
                Assert.True(Math.Abs(above.Red - fog.Red) + Math.Abs(above.Green - fog.Green) + Math.Abs(above.Blue - fog.Blue) < 12, $"{above}");
                Assert.True(Math.Abs(inside.Red - fog.Red) + Math.Abs(inside.Green - fog.Green) + Math.Abs(inside.Blue - fog.Blue) > 60, $"{inside}");
            }
        }

        [Fact]
        public void PermissionWarningWithRetry()
        {
            TestApp.Start();
            // The permission flag is static and is set before the page opens, so the camera's
            // first start is refused.
            HostCamera.PermissionGranted = false;
            var page = Open<ContentCameraNegative>(ResStrings.CameraFull);
            var camera = page.FindByName<CameraPreview>("Camera");
            var warning = LabelOf(page, t => t == ResStrings.NoPermissions);
            Assert.True(Shown(warning));
            Assert.False(((HostCamera)camera.PlatformRenderer).IsRunning);

            HostCamera.PermissionGranted = true;
            // The retry is bound to a TapGestureRecognizer on the warning's parent rather than to
            // a touch view, so it is fired through SendTapped.
            Host.Do(() => ((TapGestureRecognizer)((View)warning.Parent).GestureRecognizers[0]).SendTapped((View)warning.Parent));
            Assert.False(Shown(warning));
            Assert.True(((HostCamera)camera.PlatformRenderer).IsRunning);
        }

        [Fact]
        public void CameraReportIsPostedOnceToTheStatsServer()
        {
            // the viewfinder reports the camera that the device hands it
            OpenViewfinder(out var preview);
            var camera = preview.CameraDevice;
            // The report is sent asynchronously, and the saved CameraDataSent flag marks that it
            // has gone.
            Assert.True(Host.RunUntil(() => Settings.Current.GetValueOrDefault("CameraDataSent", false)));
            var report = Assert.Single(Host.Stats.Reports);
            Assert.Equal("NorvoNia", report.UserAgent);
            Assert.StartsWith("application/json", report.ContentType);
            var body = JObject.Parse(report.Body);
            Assert.Equal($"[{Xamarin.Essentials.DeviceInfo.Model}] {camera.Id}", (string) body["Context"]);
            // The body's Json field is itself a JSON string, and its JsonCamera field is a string
            // again, so each level is parsed on its own.
            var json = JObject.Parse((string) body["Json"]);
            Assert.Equal(camera.SensorWidth, (double) JObject.Parse((string) json["JsonCamera"])["SensorWidth"]);

            // sent already: no second report
            Host.Do(() => Host.App.SaveCameraDevice(camera));
            Host.Run(TimeSpan.FromSeconds(0.5));
            Assert.Single(Host.Stats.Reports);
        }
    }
}
