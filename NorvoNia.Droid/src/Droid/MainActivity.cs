/*
 * The app's start on Android. OnCreate brings up Xamarin.Essentials (the current activity that
 * NativeTasks, the camera layout and the renderers read), the popup plugin and Xamarin.Forms, then
 * Reuse.AfterOnCreate (error hook, image loader, fonts, screen metrics), registers the platform
 * services that carry no Dependency attribute, and loads the shared App. Permission results go to
 * Essentials so its permission requests complete (storage write granted from Android 13 on, which
 * no longer has it), and the back button goes to the popup plugin
 * first, which closes an open popup or else hands the press back to the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using NorvoNia.Droid.Helpers;
using NorvoNia.Forms.Controls.Svg;
using NorvoNia.Libs.Droid.Renderers;
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Droid
{
    [Activity(Label = "NorvoNia", Theme = "@style/MainTheme", MainLauncher = true,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            global::Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Rg.Plugins.Popup.Popup.Init(this);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

            Reuse.AfterOnCreate(this, savedInstanceState, Resources);

            // App() asks for INativeTasks at once (the app build), so both go in before it.
            DependencyService.Register<INativeTasks, NativeTasks>();
            DependencyService.Register<ISkiaNativeLocal, SvgIconTools>();

            LoadApplication(new App());
            // The touch views get their Android touch effect.
            NorvoNia.Touch.Droid.TouchEffects.Init(global::Xamarin.Forms.Application.Current);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Android 13 has no storage write permission any more and denies it at once; the
            // pictures go to the gallery without it.
            var write = System.Array.IndexOf(permissions, Android.Manifest.Permission.WriteExternalStorage);
            if (write >= 0 && Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                grantResults[write] = Permission.Granted;
            global::Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            global::Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }
    }
}
