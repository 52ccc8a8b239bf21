// Stand-in for the Android NativeTasks (NorvoNia.Droid/src/Droid/Helpers/NativeTasks.cs): the same tasks done on this machine.
// The app's version and build are those of the NorvoNia.Forms assembly, keeping the screen on is remembered, a toast, a URL
// or a store or settings page that the phone would open is printed (and kept in OpenedUrls), the apps that the
// phone might have (Facebook, Instagram, a store) are not here, so those calls answer false as the phone does then.
using System;
using System.Collections.Generic;
using System.Threading;
using NorvoNia;
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Headless
{
    public class HostNativeTasks : INativeTasks
    {
        static Version AppVersion => typeof(App).Assembly.GetName().Version;

        static string PackageName => typeof(App).Assembly.GetName().Name;

        static string StorePage => "http://play.google.com/store/apps/details?id=" + PackageName;

        /// <summary>Set by "cannotSleep", cleared by "canSleep" (the window's KeepScreenOn flag on the phone).</summary>
        public bool KeepScreenOn { get; private set; }

        /// <summary>Every URL the app asked the system to open, in order.</summary>
        public List<string> OpenedUrls { get; } = new List<string>();

        /// <summary>How many times the app played its sound ("playSound", the timer's beep).</summary>
        public int SoundsPlayed => soundsPlayed;
        int soundsPlayed;

        public void ExecuteTask(string task, params object[] parameters)
        {
            switch (task)
            {
                case "cannotSleep":
                    KeepScreenOn = true;
                    break;
                case "canSleep":
                    KeepScreenOn = false;
                    break;
                case "playSound":
                    Interlocked.Increment(ref soundsPlayed);
                    Console.WriteLine("[sound] " + task);
                    break;
                case "playClickSound":
                    Console.WriteLine("[sound] " + task);
                    break;
                case "showToast":
                    Console.WriteLine("[toast] " + parameters[0]);
                    break;
                default:
                    break;
            }
        }

        public void OpenGPSSettings() => Console.WriteLine("[settings] location");

        public List<string> ListAvailableFonts() => new List<string>();

        public void InitPush()
        {
        }

        public bool OpenInAppInstagram(string user) => false;

        public bool OpenInAppFacebook(string user) => false;

        // Where the view lies on the screen, in pixels.
        public Point GetViewPositionOnScreen(View control)
        {
            if (control == null)
                return new Point(-1, -1);
            double x = 0, y = 0;
            for (Element element = control; element is VisualElement visual; element = element.Parent)
            {
                x += visual.X + visual.TranslationX;
                y += visual.Y + visual.TranslationY;
                if (element.Parent is ScrollView scroll)
                {
                    x -= scroll.ScrollX;
                    y -= scroll.ScrollY;
                }
            }
            var density = Device.Info.ScalingFactor;
            return new Point(x * density, y * density);
        }

        public string GetAppVersion() => AppVersion.ToString(3);

        public string GetAppBuild() => AppVersion.Revision.ToString();

        // No store app here: the store's web page opens instead, and false says so.
        public bool AskForRating()
        {
            OpenUrl(StorePage);
            return false;
        }

        public void CloseApp() => Host.Quit();

        // The same plain measure as the platform's: 0.55 em a character at the default 14.
        public double GetButtonWidth(string text) => (text ?? "").Length * 14 * 0.55;

        public void PushEnableSound(bool value)
        {
        }

        public void OpenSettings() => Console.WriteLine("[settings] app details of " + PackageName);

        public bool OpenUrl(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                return false;
            Console.WriteLine("[url] " + url);
            OpenedUrls.Add(url);
            return true;
        }
    }
}
