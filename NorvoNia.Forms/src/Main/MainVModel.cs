/*
 * Exposes the geotag and custom-album settings for binding through one shared instance. The
 * constructor subscribes to the "SettingsUpdated" message, and each message raises
 * property-changed for both computed properties so bindings re-read Settings.Current. Dispose
 * removes that subscription.
 */
using System;
using NorvoNia.Framework;
using NorvoNia.Xam;
using NorvoNia.Specials;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NorvoNia.Main
{
    public class MainVModel : InstancedBaseModel<MainVModel>,IDisposable
    {

        public PhotoCalcUnits BellowsExtensionUnits { get; set; }
        public PhotoCalcUnits BellowsFocalUnits { get; set; }

        public MainVModel()
        {
            Subscribe(true);
        }

        public void Dispose()
        {
            Subscribe(false);
        }

        public void Subscribe(bool sub)
        {
            if (sub)
            {
                MessagingCenter.Subscribe<Messager, string>(this, "SettingsUpdated", async (sender, arg) =>
                {
                    UpdateBindings();
                });
            }
            else
            {
                MessagingCenter.Unsubscribe<Messager, string>(this, "SettingsUpdated");
            }
        }

        public void UpdateBindings()
        {
            OnPropertyChanged(nameof(Geotag));
            OnPropertyChanged(nameof(CustomAlbum));
        }

        public bool Geotag => Settings.Current.OptionUseGeo;
        /// <summary>
        /// Gives the fixed album name only while the special camera folder option is on, otherwise
        /// an empty string.
        /// </summary>
        public string CustomAlbum => Settings.Current.OptionSpecialCameraFolder ? "Art Of Foto" : string.Empty;

    }
}
