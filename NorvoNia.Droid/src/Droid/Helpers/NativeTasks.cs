/*
 * Implements the platform task interface for Android by turning cross-platform requests into
 * Android calls. String commands in ExecuteTask change window and system UI flags, play sounds, or
 * swap the fonts held on DroidCore, while the other methods build intents for the store, settings,
 * maps, social apps and links. Nearly every call goes through the Context property, which prefers
 * the current activity and falls back to the application context. The helpers that launch other
 * apps catch launch failures and answer false, and the map methods reuse OpenUrl for that. The
 * Preserve attribute keeps the linker from stripping any of the members.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Android.Widget;
using WORD = System.UInt16;
using DWORD = System.UInt32;
using LPCVOID = System.IntPtr;
using HANDLE = System.IntPtr;
using System.Threading;
using NorvoNia.Xam;
using Matrix = Android.Graphics.Matrix;
using Rect = Android.Graphics.Rect;
using NorvoNia.Droid.Native;
using Android.OS;
using Android.Hardware;
using Xamarin.Forms.Internals;
using Android.Util;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using File = Java.IO.File;
using Android.Content.PM;
using NorvoNia.Xam.Helpers;
using Xamarin.Essentials;
using Android.Graphics.Drawables;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Net.Wifi;

namespace NorvoNia.Droid.Helpers
{
    [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
    class NativeTasks : INativeTasks
    {
        /// <summary>
        /// Reports whether the device hardware has a GPS receiver at all, whether or not location
        /// is switched on; CheckGpsEnabled covers the current setting.
        /// </summary>
        public bool CheckGpsSupported()
        {
            bool yn = false;
            var cm = global::Android.App.Application.Context.PackageManager;
            if (cm.HasSystemFeature(PackageManager.FeatureLocationGps))
            {
                yn = true;
            }
            else
            {
                yn = false;
            }

            return yn;
        }        

        /// <summary>
        /// Checks the user setting and is true only while the GPS provider is enabled, so it can be
        /// false on a device where CheckGpsSupported is true.
        /// </summary>
        public bool CheckGpsEnabled()
        {
            bool yn = false;
            var cm = (LocationManager)global::Android.App.Application.Context.GetSystemService(global::Android.Content.Context.LocationService);
            if (cm.IsProviderEnabled(LocationManager.GpsProvider))
            {
                yn = true;
            }
            else
            {
                yn = false;
            }

            return yn;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive task name, and unknown names fall through to
        /// default and do nothing. The tasks that touch the window or view need
        /// DroidCore.MainWindow and DroidCore.Current.MainView to be set, and throw when they are
        /// not.
        /// </summary>
        public void ExecuteTask(string task, params object[] parameters)
        {
            switch (task)
            {
                case "cannotSleep":
                    {
                        DroidCore.MainWindow.AddFlags(WindowManagerFlags.KeepScreenOn);
                    }
                    break;
                case "canSleep":
                    {
                        DroidCore.MainWindow.ClearFlags(WindowManagerFlags.KeepScreenOn);
                    }
                    break;
                case "playClickSound":
                {
                    DroidCore.Current.MainView.PlaySoundEffect(SoundEffects.Click);
                }
                break;
                case "playSound":
                    {
                        DroidCore.Current.PlayBeep();
                    }
                    break;
                case "showToast":
                    {
                        // Text, then true for the long duration; sent by NorvoNia.Utils.Toast.
                        var length = parameters.Length > 1 && parameters[1] is bool isLong && isLong ? ToastLength.Long : ToastLength.Short;
                        Android.Widget.Toast.MakeText(Context, parameters[0]?.ToString(), length).Show();
                    }
                    break;
                case "showStatusBar" :
                    {
                        DroidCore.MainWindow.ClearFlags(WindowManagerFlags.Fullscreen);

                        // A value of zero clears every system UI flag, so the status and
                        // navigation bars return to their normal visible state.
                        var visiblity = 0;

                        DroidCore.Current.MainView.SystemUiVisibility = (StatusBarVisibility)visiblity;
                    }
                    break;
                case "showStatusBarImmersive":
                {
                    DroidCore.MainWindow.ClearFlags(WindowManagerFlags.Fullscreen);

                    var visiblity = 0;

                    // Together these flags hide the navigation bar, dim the bars and keep the
                    // layout from resizing as bars appear; Immersive keeps the app interactive
                    // while navigation is hidden, so the first touch does not bring the bar back.
                    visiblity |= (int)SystemUiFlags.LayoutStable;
                    visiblity |= (int)SystemUiFlags.HideNavigation;
                    visiblity |= (int)SystemUiFlags.LowProfile;

                    visiblity |= (int)SystemUiFlags.Immersive;

                    DroidCore.Current.MainView.SystemUiVisibility = (StatusBarVisibility)visiblity;
                }
                    break;
                case "registerFont":
                    {
                        // Expects parameters[0] to be the preset id and parameters[1] the file
                        // name, both strings; fewer items or other types throw.
                        var id = (string)parameters[0];
                        var filename = (string)parameters[1];

                        var font = Xam.Fonts.GetPresetById(id);

                        DroidCore.RegisterFont(font, filename);
                    }
                    break;
                case "setInterfaceFont":
                    {
                        var id = (string)parameters[0];

                        var font = Xam.Fonts.GetPresetById(id);

                        if (DroidCore.InterfaceFont != null)
                        {
                            // The id comparison ignores case, so for example "Roboto" against a
                            // current "roboto" hits break, which leaves the switch and keeps the
                            // existing font without disposing it.
                            if (DroidCore.InterfaceFont.Info.Id.ToLowerInvariant() == ((string)parameters[0]).ToLowerInvariant())
                            {
                                break;
                            }
                            // The old font is disposed only when a different one is about to
                            // replace it.
                            DroidCore.InterfaceFont.Dispose();
                        }

                        DroidCore.InterfaceFont = new FontAndroid(font, "ui");
                    }
                    break;
                case "setMainFont":
                    {
                        var id = (string)parameters[0];

                        var font = Xam.Fonts.GetPresetById(id);

                        if (DroidCore.MainFont != null)
                        {
                            if (DroidCore.MainFont.Info.Id.ToLowerInvariant() == ((string)parameters[0]).ToLowerInvariant())
                            {
                                break;
                            }
                            DroidCore.MainFont.Dispose();

                        }

                        DroidCore.MainFont = new FontAndroid(font, "main");
                    }
                    break;
                case "showSelectInput":
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                       {

                           // Waits 100 ms on the UI thread before asking the input method manager
                           // to show its keyboard picker.
                           Thread.Sleep(100);

                           InputMethodManager imm = (InputMethodManager)Context.GetSystemService(Android.Content.Context.InputMethodService);
                        imm.ShowInputMethodPicker();
                       });
                       
                    }
                    break;

                default: break;

            }

            
        }

        public void OpenGPSSettings()
        {
            var intent = new Intent(global::Android.Provider.Settings.ActionLocationSourceSettings);
            Context.StartActivity(intent);
        }

        public List<string> ListAvailableFonts()
        {
            var fonts = new List<string>();        
            return fonts;
        }

        public Context Context
        {
            get
            {
                // Prefers the foreground activity, so launched screens join the app's task, and
                // falls back to the application context when no activity is tracked.
                Context context = Xamarin.Essentials.Platform.CurrentActivity;

                if (context == null)
                {
                    context = global::Android.App.Application.Context;
                }

                return context;
            }
        }

        public void InitPush()
        {
          
        }

        public bool OpenAppInStore()
        {
            var context = Context;
            PackageManager manager = context.PackageManager;
            PackageInfo info = manager.GetPackageInfo(context.PackageName, 0);

            string packageName = context.PackageName;
            Intent i = new Intent(Intent.ActionView);
            // The market scheme opens the store app's page for this package. If no store app is
            // installed, StartActivity throws and the catch retries with the web store address,
            // which can itself throw if nothing handles it.
            string url = "market://details?id=" + packageName;
            try
            {
                i.SetData(global::Android.Net.Uri.Parse(url));
                Context.StartActivity(i);                
            }
            catch (System.Exception e)
            {
                url = "http://play.google.com/store/apps/details?id=" + packageName;
                i.SetData(global::Android.Net.Uri.Parse(url));
                Context.StartActivity(i);
            }

            // This is reached only when one of the two launches did not throw.
            return true;
        }

        public object CurrentViewDesc()
        {
            return null;
        }

        public bool OpenInAppInstagram(string user)
        {
            try
            {
                string url = "http://instagram.com/_u/" + user;
                // Returns null when the app is not installed, which makes SetData throw and the
                // catch report false; otherwise the launch intent is pointed at the profile path
                // for user.
                var i = Context.PackageManager.GetLaunchIntentForPackage("com.instagram.android");
                i.SetData(global::Android.Net.Uri.Parse(url));
                Context.StartActivity(i);


            }
            catch (System.Exception e)
            {
                return false;
            }
            return true;

        }

        public Xamarin.Forms.Point GetViewPositionOnScreen(Xamarin.Forms.View control)
        {
            int[] outLocation = new int[2];

            // When no native view is found, the method answers (-1, -1); otherwise the coordinates
            // are raw screen pixels from GetLocationOnScreen, not device-independent units.
            var view = (global::Android.Views.View)control.GetNativeView();
            if (view != null)
            {
                view.GetLocationOnScreen(outLocation);
                var point = new Xamarin.Forms.Point(outLocation[0], outLocation[1]);
                return point;
            }

            return new Xamarin.Forms.Point(-1, -1);
        }

        public bool NavigateYandexMaps(string name, double latitude, double longitude)
        {
            try
            {
                // ToString uses the current culture, so a value such as 55,75 in a comma-decimal
                // culture becomes 55.75. The {1},{0} order puts longitude first and latitude
                // second in the pt parameter.
                string url = string.Format("yandexmaps://maps.yandex.ru/?pt={1},{0}", latitude.ToString().Replace(",","."), longitude.ToString().Replace(",", "."));

                // OpenUrl already catches launch failures and returns false, so this catch only
                // guards the formatting.
                return OpenUrl(url);
            }
            catch
            {

            }

            return false;
        }
        public bool NavigateYandexNavigator(string name, double latitude, double longitude)
        {
            try
            {
                // Here latitude and longitude stay in their own order as lat_to and lon_to, with
                // the same comma-to-dot normalisation.
                string url = string.Format("yandexnavi://build_route_on_map?lat_to={0}&lon_to={1}", latitude.ToString().Replace(",", "."), longitude.ToString().Replace(",", "."));

                return OpenUrl(url);
            }
            catch
            {

            }

            return false;
        }

        public bool OpenInAppFacebook(string user)
        {
            try
            {
                // GetPackageInfo throws when the app is not installed, which lands in the catch
                // and returns false before any intent is built.
                var info = Context.PackageManager.GetPackageInfo("com.facebook.katana", 0);
                string url = "";

                url = "fb://facewebmodal/f?href=https://www.facebook.com/n/?" + user;

                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(global::Android.Net.Uri.Parse(url));
                Context.StartActivity(intent);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetAppVersion()
        {
            var context = Context;
            PackageManager manager = context.PackageManager;
            PackageInfo info = manager.GetPackageInfo(context.PackageName, 0);

            return info.VersionName;
        }

        public string GetAppBuild()
        {
            var context = Context;

            PackageManager manager = context.PackageManager;
            PackageInfo info = manager.GetPackageInfo(context.PackageName, 0);

            // VersionCode is the integer build number, so for example 42 becomes "42";
            // GetAppVersion returns the user-facing name instead.
            return info.VersionCode.ToString();
        }

        /// <summary>
        /// Returns true when the store app accepted the intent. Otherwise it opens the web store
        /// page and returns false, so false means the fallback ran, not that nothing opened.
        /// </summary>
        public bool AskForRating()
        {
            var marketOpened = OpenAppInMarket(Context);

            if (marketOpened)
            {
                return true;
            }

            Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + Context.PackageName));
            Context.StartActivity(intent);
            return false;
        }

        /// <summary>
        /// Scans every activity able to handle the market intent and launches only through one that
        /// belongs to the store package; it returns false without starting anything when none
        /// matches.
        /// </summary>
        public bool OpenAppInMarket(Context context)
        {            
            string appName = context.PackageName;			
			
			var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id="+appName));
			bool marketFound = false;

            // find all applications able to handle our rateIntent
            var otherApps = context.PackageManager.QueryIntentActivities(intent, 0);
			foreach (var otherApp in otherApps)
			{
				// look for Google Play application
				if (otherApp.ActivityInfo.ApplicationInfo.PackageName.Equals("com.android.vending"))
				{
					var otherAppActivity = otherApp.ActivityInfo;
					var componentName = new ComponentName(otherAppActivity.ApplicationInfo.PackageName, otherAppActivity.Name);
					// make sure it does NOT open in the stack of your activity
					intent.AddFlags(ActivityFlags.NewTask);
					// task reparenting if needed
					intent.AddFlags(ActivityFlags.ResetTaskIfNeeded);
					// if the Google Play was already open in a search result
					//  this make sure it still go to the app page you requested
					intent.AddFlags(ActivityFlags.ClearTop);
					// this make sure only the Google Play app is allowed to
					// intercept the intent
					intent.SetComponent(componentName);
					context.StartActivity(intent);
					marketFound = true;
				}
			}

			return marketFound;

        }

        public void CloseApp()
        {
            // The cast throws when Context has fallen back to the application context, so this
            // works only while an activity is current.
            Activity activity = (Activity)Context;

            // FinishAffinity first closes this activity and those below it in the same task, and
            // killing the process then ends the app.
            activity.FinishAffinity();
			
            global::Android.OS.Process.KillProcess(global::Android.OS.Process.MyPid());
        }

        public double GetButtonWidth(string text)
        {
            Rect bounds = new Rect();
            // A throwaway button supplies the default button paint, so the measurement uses a
            // native button's text style.
            global::Android.Widget.Button testBtn = new global::Android.Widget.Button(Context);
        
            testBtn.Paint.GetTextBounds(text, 0, text.Length, bounds);  // get width
            int width = bounds.Width();

			// The bounds cover the glyphs only, without button padding, and are converted from
			// pixels to scaled units; for example, a 300 px width at a scaled density of 2 gives
			// 150.
			return width / global::Android.Content.Res.Resources.System.DisplayMetrics.ScaledDensity;
        }

        public void PushEnableSound(bool value)
        {
           
        }

        public void HideNavigationOverlay()
        {
            var activity = Context as Activity;

            if (activity == null)
            {
                return;
            }

            // The assignment replaces every existing system UI flag with HideNavigation alone;
            // without an activity, nothing changes.
            activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.HideNavigation;
        }

        public void OpenSettings()
        {
            // Opens this app's details page in system settings, where the user can change
            // permissions; OpenPermissions and OpenGPSPermissions lead to the same page.
            Intent intent = new Intent(global::Android.Provider.Settings.ActionApplicationDetailsSettings, global::Android.Net.Uri.Parse("package:" + Context.PackageName));
            Context.StartActivity(intent);
        }

        public void OpenPermissions()
        {
            OpenSettings();
        }

        public void OpenGPSPermissions()
        {
            Intent intent = new Intent(global::Android.Provider.Settings.ActionApplicationDetailsSettings, global::Android.Net.Uri.Parse("package:" + Context.PackageName));
            Context.StartActivity(intent);
        }

        /// <summary>
        /// Returns false instead of throwing when the URL cannot be parsed or no installed app
        /// accepts the view intent.
        /// </summary>
        public bool OpenUrl(string url)
        {
            try
            {

                Android.Net.Uri uri = Android.Net.Uri.Parse(url);

                Intent intent = new Intent(Intent.ActionView, uri);

                Context.StartActivity(intent);

                return true;
            }
            catch
            {

            }

            return false;
        }

        public void Test()
        {
           
        }
    }
}
