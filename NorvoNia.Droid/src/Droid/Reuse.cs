/*
 * Static startup and error helpers. AfterOnCreate registers an unhandled-exception hook and
 * configures FFImageLoading. It also records platform facts on Core and DroidCore: API level,
 * window, activity, screen size in pixels and dp, density and status bar height. Unhandled Android
 * exceptions become a comma-joined chain of messages that is passed, with the stack trace, to
 * Core.Crashed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Util;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using Resource = Android.Resource;
using Object = Java.Lang.Object;

using FFImageLoading.Forms.Platform;
using FFImageLoading.Config;
using FFImageLoading;
using NorvoNia.Droid.Native;
using NorvoNia.Xam;
using NorvoNia.Forms.Controls.Input;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Views.InputMethods;
using Android.Widget;

using NorvoNia.Xam.Android;

namespace NorvoNia.Droid
{
    public class Reuse
    {

        #region Error Handling

        /// <summary>
        /// Joins the messages from the outermost to the innermost exception, such as "outer,inner",
        /// then reports them.
        /// </summary>
        public static void AndroidEnvironmentUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            var msgs = ToTags(GetInnerExceptionsMessages(e.Exception));
            Core.Crashed(msgs, e.Exception.StackTrace);
            return;
        }

        /// <summary>
        /// convert from pixels to dp
        /// </summary>
        /// <param name="pixelValue"></param>
        /// <param name="resources"></param>
        /// <returns></returns>
        public static int ConvertPixelsToDp(float pixelValue, Resources resources)
        {
            // The result is truncated to an integer: 1080 px at density 2.625 is 411.43, giving
            // 411.
            var dp = (int)((pixelValue) / resources.DisplayMetrics.Density);
            return dp;
        }

        /// <summary>
        /// Takes the activity's window, so the window must already exist. A non-MainActivity
        /// activity leaves DroidCore.MainActivity null because of the "as" cast.
        /// </summary>
        public static void AfterOnCreate(Activity activity, Bundle bundle, Resources resources)
        {
            //Error Handling
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentUnhandledExceptionRaiser;

            CachedImageRenderer.Init(true);

            var config = new FFImageLoading.Config.Configuration()
            {
                ExecuteCallbacksOnUIThread = true,
                FadeAnimationEnabled = false,
                AllowUpscale = true

            };
            ImageService.Instance.Initialize(config);
            Core.AndroidAPI = (int)Android.OS.Build.VERSION.SdkInt;
            CoreBase.IsAndroid = true;

            DroidCore.Init();
            DroidCore.MainWindow = activity.Window;
            DroidCore.MainActivity = activity as MainActivity;

            DroidCore.Current.MainView = activity.Window.DecorView;

            var display = resources.DisplayMetrics;
            Core.ScreenSizePixels = new Xamarin.Forms.Size(display.WidthPixels, display.HeightPixels);
            // Screen size in dp uses the same truncating conversion as ConvertPixelsToDp.
            Core.ScreenSize = new Xamarin.Forms.Size(ConvertPixelsToDp(display.WidthPixels, resources), ConvertPixelsToDp(display.HeightPixels, resources));
            Core.DisplayDensity = resources.DisplayMetrics.Density;
            Core.StatusBarHeight = GetStatusBarHeight(resources);
            // The request keeps the measured height even when the check below sets StatusBarHeight
            // to 0.
            Core.StatusBarHeightRequest = Core.StatusBarHeight;

            var currentFlags = activity.Window.Attributes.Flags;
            // When the window lacks the TranslucentStatus flag, the status bar is marked hidden
            // and its height is reported as 0.
            if((currentFlags & WindowManagerFlags.TranslucentStatus) != WindowManagerFlags.TranslucentStatus)
            {
                Core.HideStatusBar = true;
                Core.StatusBarHeight = 0;
            }
            
        }

        /// <summary>
        /// Looks up the platform dimension "status_bar_height". If it is missing it returns 0;
        /// otherwise it converts pixels to whole dp, for example 63 px at density 2.625 gives 24.
        /// </summary>
        public static int GetStatusBarHeight(Resources resources)
        {
            var result = 0;

            var statusBarHeight = 0;
            var screenHeight = 0;
            var screenInch = 0;

            var resourceId = resources.GetIdentifier("status_bar_height", "dimen", "android");

            if(resourceId > 0)
            {
                statusBarHeight = resources.GetDimensionPixelSize(resourceId);
                screenHeight = resources.DisplayMetrics.HeightPixels;
                screenInch = screenHeight - statusBarHeight;
                result = (int)((statusBarHeight) / resources.DisplayMetrics.Density);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Gets a collection of error messages in the exception chain from the specified exception to the innermost exception
        /// </summary>
        /// <param name="ex">The throwable exception.</param>
        /// <returns>A collection of exception messages for the specified exception.</returns>
        public static IEnumerable<string> GetInnerExceptionsMessages(Exception ex)
        {
            if(ex == null)
            {
                throw new ArgumentNullException(nameof(ex));
            }

            var innerException = ex;

            do
            {
                yield return innerException.Message;
                innerException = innerException.InnerException;
            }
            while(innerException != null);
        }

        /// <summary>
        /// Convert a list of strings to tags seperated by commas
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToTags(IEnumerable<string> input, string separator = ",")
        {
            if(input != null)
            {
                //separate the list with commas
                return string.Join(separator, input);
            }

            return "";
        }
    }
}
