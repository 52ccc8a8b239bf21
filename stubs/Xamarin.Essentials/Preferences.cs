// Stand-in for Xamarin.Essentials.Preferences: the values are kept in a JSON file under the user's data folder
// ($XDG_DATA_HOME or ~/.local/share, then NorvoNia/preferences.json), as the phone keeps them in its shared preferences.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Keeps every value as an invariant-culture string in one JSON file. The file is loaded once
    /// per path, under the lock, and rewritten whole on each Set. A null string removes its key,
    /// and stored text not in the requested type's format gives the default.
    /// </summary>
    public static class Preferences
    {
        static readonly object locker = new object();
        static string loadedPath;
        static Dictionary<string, string> values;

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "NorvoNia", "preferences.json");

        static Dictionary<string, string> Values
        {
            get
            {
                var path = FilePath;
                if (values == null || loadedPath != path)
                {
                    loadedPath = path;
                    values = File.Exists(path)
                        ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(loadedPath));
            File.WriteAllText(loadedPath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        static T Read<T>(string key, T defaultValue, Func<string, T> parse)
        {
            lock (locker)
            {
                if (!Values.TryGetValue(key, out var text))
                    return defaultValue;
                try
                {
                    return parse(text);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
            }
        }

        static void Write(string key, string text)
        {
            lock (locker)
            {
                var all = Values;
                if (text == null)
                    all.Remove(key);
                else
                    all[key] = text;
                Save();
            }
        }

        public static string Get(string key, string defaultValue) => Read(key, defaultValue, s => s);
        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, bool.Parse);
        public static int Get(string key, int defaultValue) => Read(key, defaultValue, s => int.Parse(s, CultureInfo.InvariantCulture));
        public static double Get(string key, double defaultValue) => Read(key, defaultValue, s => double.Parse(s, CultureInfo.InvariantCulture));

        public static void Set(string key, string value) => Write(key, value);
        public static void Set(string key, bool value) => Write(key, value.ToString());
        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, double value) => Write(key, value.ToString("R", CultureInfo.InvariantCulture));
    }
}
