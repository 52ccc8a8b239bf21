/*
 * Holds app settings in two ways. ResX, ResY, Xx, Yy and IsConnected live only in memory and raise
 * PropertyChanged when their value actually changes, so bindings can follow them. Every other
 * property reads and writes Xamarin.Essentials Preferences directly, so those values persist
 * across launches but raise no change event. Current hands out one shared instance created on
 * first use. Persisted keys equal the property names, except FirstStart and the indexer and
 * AddOrUpdateValue/GetValueOrDefault pairs. Each getter supplies the default returned when its key
 * has never been written.
 */
using System.ComponentModel;
using Xamarin.Essentials;
using System.Runtime.CompilerServices;

namespace NorvoNia
{
    public class Settings : INotifyPropertyChanged
    {
        double _ResX;
        double _ResY;
        double xx;
        double yy;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills name with the calling setter's property name, for example "ResX",
        /// so listeners learn which property changed without a literal string.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public double ResX
        {
            get => _ResX;
            set
            {
                // The equality guard means re-assigning the current value raises no event. The
                // same pattern is used by ResY, Xx, Yy and IsConnected.
                if (_ResX != value)
                {
                    _ResX = value;
                    OnPropertyChanged();
                }
            }
        }

        public double ResY
        {
            get => _ResY;
            set
            {
                if (_ResY != value)
                {
                    _ResY = value;
                    OnPropertyChanged();
                }
            }
        }

        public double Xx
        {
            get => xx;
            set
            {
                if (xx != value)
                {
                    xx = value;
                    OnPropertyChanged();
                }
            }
        }

        public double Yy
        {
            get => yy;
            set
            {
                if (yy != value)
                {
                    yy = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Starts true and is never persisted, so every launch begins as connected until something
        /// sets it to false.
        /// </summary>
        bool isConnected=true;
        public bool IsConnected
        {
            get => isConnected;
            set
            {
                if (isConnected != value)
                {
                    isConnected = value;
                    OnPropertyChanged();
                }
            }
        }

        private static Settings settings;

        /// <summary>
        /// Created lazily on the first read and reused afterwards. All callers share its in-memory
        /// values and its PropertyChanged subscribers.
        /// </summary>
        public static Settings Current
        {
            get => (settings ?? (settings = new Settings()));
        }

        public bool PushInitialized
        {
            get => Preferences.Get(nameof(PushInitialized), false);
            set => Preferences.Set(nameof(PushInitialized), value);
        }

        /// <summary>
        /// Indexer over arbitrary string keys. A read of a key that was never set returns an empty
        /// string, and a write stores the value under exactly the given name.
        /// </summary>
        public string this[string name]
        {
            get => Preferences.Get(name, "");
            set => Preferences.Set(name, value);
        }

        public bool OpenLastTab
        {
            get => Preferences.Get(nameof(OpenLastTab), true);
            set => Preferences.Set(nameof(OpenLastTab), value);
        }

        public bool EnableSound
        {
            get => Preferences.Get(nameof(EnableSound), true);
            set => Preferences.Set(nameof(EnableSound), value);
        }

        /// <summary>
        /// PropertyName is called with an explicit argument, so it just returns that text and the
        /// stored key is "AskedForRating". Properties using nameof produce keys the same way.
        /// </summary>
        public bool AskedForRating
        {
            get => Preferences.Get(PropertyName("AskedForRating"), false);
            set => Preferences.Set(PropertyName("AskedForRating"), value);
        }

        public bool ShowInputHours
        {
            get => Preferences.Get(nameof(ShowInputHours), false);
            set => Preferences.Set(nameof(ShowInputHours), value);
        }

        public bool OptionUseGeo
        {
            get => Preferences.Get(nameof(OptionUseGeo), false);
            set => Preferences.Set(nameof(OptionUseGeo), value);
        }

        public bool OptionSpecialCameraFolder
        {
            get => Preferences.Get(nameof(OptionSpecialCameraFolder), false);
            set => Preferences.Set(nameof(OptionSpecialCameraFolder), value);
        }

        public string VisualTheme
        {
            get => Preferences.Get(nameof(VisualTheme), "");
            set => Preferences.Set(nameof(VisualTheme), value);
        }

        public int LastTab
        {
            get => Preferences.Get(PropertyName("LastTab"), 0);
            set => Preferences.Set(PropertyName("LastTab"), value);
        }

        /// <summary>
        /// Yes/no style options such as this one, Welcome, StartFav, StartHelp, iShowTabsText and
        /// AnimationOff are stored as strings, not bools. Callers therefore compare text, and a
        /// missing key yields the string default shown.
        /// </summary>
        public string OptionScreenOn
        {
            get => Preferences.Get(PropertyName("OptionScreenOn"), "yes");
            set => Preferences.Set(PropertyName("OptionScreenOn"), value);
        }

        public string Welcome
        {
            get => Preferences.Get(PropertyName("Welcome"), "yes");
            set => Preferences.Set(PropertyName("Welcome"), value);
        }

        public string UserId
        {
            get => Preferences.Get(PropertyName("UserId"), "");
            set => Preferences.Set(PropertyName("UserId"), value);
        }

        public bool FirstTimeTimer
        {
            get => Preferences.Get(nameof(FirstTimeTimer), true);
            set => Preferences.Set(nameof(FirstTimeTimer), value);
        }

        public string iModel
        {
            get => Preferences.Get(PropertyName("iModel"), "");
            set => Preferences.Set(PropertyName("iModel"), value);
        }

        public string PushCommand
        {
            get => Preferences.Get(PropertyName("PushCommand"), "");
            set => Preferences.Set(PropertyName("PushCommand"), value);
        }

        public string PushCommandParam
        {
            get => Preferences.Get(PropertyName("PushCommandParam"), "");
            set => Preferences.Set(PropertyName("PushCommandParam"), value);
        }

        public string FavsTabs
        {
            get => Preferences.Get(PropertyName("FavsTabs"), "");
            set => Preferences.Set(PropertyName("FavsTabs"), value);
        }

        public string JSONFavs
        {
            get => Preferences.Get(PropertyName("JSONFavs"), "");
            set => Preferences.Set(PropertyName("JSONFavs"), value);
        }

        public bool Settings_SilentPush
        {
            get => Preferences.Get(nameof(Settings_SilentPush), false);
            set => Preferences.Set(nameof(Settings_SilentPush), value);
        }

        /// <summary>
        /// Uses the fixed key "firststart" rather than the property name, so renaming the property
        /// keeps the stored value. It reads true until something writes false.
        /// </summary>
        public bool FirstStart
        {
            get => Preferences.Get("firststart", true);
            set => Preferences.Set("firststart", value);
        }

        public string StartFav
        {
            get => Preferences.Get(PropertyName("StartFav"), "no");
            set => Preferences.Set(PropertyName("StartFav"), value);
        }

        public string StartHelp
        {
            get => Preferences.Get(PropertyName("StartHelp"), "yes");
            set => Preferences.Set(PropertyName("StartHelp"), value);
        }

        public string iShowTabsText
        {
            get => Preferences.Get(PropertyName("iShowTabsText"), "yes");
            set => Preferences.Set(PropertyName("iShowTabsText"), value);
        }

        public string BellowsExtensionUnits
        {
            get => Preferences.Get(PropertyName("BellowsExtensionUnits"), "mm");
            set => Preferences.Set(PropertyName("BellowsExtensionUnits"), value);
        }

        public string BellowsFocalUnits
        {
            get => Preferences.Get(PropertyName("BellowsFocalUnits"), "mm");
            set => Preferences.Set(PropertyName("BellowsFocalUnits"), value);
        }

        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit; the
        /// stored key includes it, as in "_35mmFocalUnits".
        /// </summary>
        public string _35mmFocalUnits
        {
            get => Preferences.Get(PropertyName("_35mmFocalUnits"), "mm");
            set => Preferences.Set(PropertyName("_35mmFocalUnits"), value);
        }

        public string _35mmFocalUnitsOutput
        {
            get => Preferences.Get(PropertyName("_35mmFocalUnitsOutput"), "mm");
            set => Preferences.Set(PropertyName("_35mmFocalUnitsOutput"), value);
        }

        /// <summary>
        /// Stored as a plain int; incrementing it means reading, adding and writing back, and it
        /// reads 0 before the first write.
        /// </summary>
        public int TotalCrashes
        {
            get => Preferences.Get(PropertyName("TotalCrashes"), 0);
            set => Preferences.Set(PropertyName("TotalCrashes"), value);
        }

        public int _35mmSelectedConversion
        {
            get => Preferences.Get(PropertyName("_35mmSelectedConversion"), 0);
            set => Preferences.Set(PropertyName("_35mmSelectedConversion"), value);
        }

        public string _35mmLastEntry
        {
            get => Preferences.Get(PropertyName("_35mmLastEntry"), "");
            set => Preferences.Set(PropertyName("_35mmLastEntry"), value);
        }

        public string BellowsLastEntry
        {
            get => Preferences.Get(PropertyName("BellowsLastEntry"), "");
            set => Preferences.Set(PropertyName("BellowsLastEntry"), value);
        }

        public string FocalLastEntry
        {
            get => Preferences.Get(PropertyName("FocalLastEntry"), "");
            set => Preferences.Set(PropertyName("FocalLastEntry"), value);
        }

        /// <summary>
        /// The overloads pick the matching Preferences.Set or Get by the static type of value. The
        /// second argument of GetValueOrDefault is the default returned for a missing key, not a
        /// value to store.
        /// </summary>
        public void AddOrUpdateValue(string name, string value)
        {
            Preferences.Set(name, value);
        }

        public string GetValueOrDefault(string name, string value)
        {
            return Preferences.Get(name, value);
        }

        public void AddOrUpdateValue(string name, bool value)
        {
            Preferences.Set(name, value);
        }

        public bool GetValueOrDefault(string name, bool value)
        {
            return Preferences.Get(name, value);
        }

        public void AddOrUpdateValue(string name, double value)
        {
            Preferences.Set(name, value);
        }

        public double GetValueOrDefault(string name, double value)
        {

            return Preferences.Get(name, value);
        }

        public void AddOrUpdateValue(string name, int value)
        {
            Preferences.Set(name, value);
        }

        public int GetValueOrDefault(string name, int value)
        {
            return Preferences.Get(name, value);
        }

        /// <summary>
        /// Returns its argument unchanged; when called with no argument from inside a property,
        /// CallerMemberName supplies that property's name.
        /// </summary>
        public string PropertyName([CallerMemberName] string name = "") { return name; }

        public string AnimationOff
        {
            get => Preferences.Get(PropertyName("AnimationOff"), "no");
            set => Preferences.Set(PropertyName("AnimationOff"), value);
        }

        public bool SettingsTutorialAlways
        {
            get => Preferences.Get(PropertyName("SettingsTutorialAlways"), false);
            set => Preferences.Set(PropertyName("SettingsTutorialAlways"), value);
        }

        /// <summary>
        /// Defaults to "en". DeviceLang is kept under a separate key with the same default, so the
        /// two can differ.
        /// </summary>
        public string SelectedLang
        {
            get => Preferences.Get(PropertyName("SelectedLang"), "en");
            set => Preferences.Set(PropertyName("SelectedLang"), value);
        }

        /// <summary>
        /// Returns "Dark" until another skin name is saved.
        /// </summary>
        public string SelectedSkin
        {
            get => Preferences.Get(PropertyName("SelectedSkin"), "Dark");
            set => Preferences.Set(PropertyName("SelectedSkin"), value);
        }

        public string SelectedBuild
        {
            get => Preferences.Get(PropertyName("SelectedBuild"), "");
            set => Preferences.Set(PropertyName("SelectedBuild"), value);
        }

        public string DeviceLang
        {
            get => Preferences.Get(PropertyName("DeviceLang"), "en");
            set => Preferences.Set(PropertyName("DeviceLang"), value);
        }


    }
}
