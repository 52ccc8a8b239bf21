/*
 * Keeps process-wide static font state: a registry of FontAndroid entries looked up by alias, and
 * a set of icon typefaces that derived classes assign. Short keys map to those typefaces through
 * RequestFont. The FontIcons and FontTabbedBar properties resolve their fonts through RequestFont
 * on every read, from the current core info and AppUI settings. Instance members play a bundled
 * sound asset through a MediaPlayer that is recreated on each call, and guess whether the device
 * shows an on-screen navigation bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Hardware;
using Android.Media;
using Android.Runtime;
using Android.Views;
using NorvoNia.Droid.Native;


namespace NorvoNia.Xam.Android
{
    public class DroidCoreBase
    {
        /// <summary>
        /// A preset Id appears here at most once, but aliases are not checked, so GetRegisteredFont
        /// returns the first entry with a matching alias.
        /// </summary>
        public static List<FontAndroid> RegisteredFonts { get; set; } = new List<FontAndroid>();
        public static FontAndroid InterfaceFont { get; set; }
        public static FontAndroid MainFont { get; set; }
        /// <summary>
        /// Returns false and leaves the existing entry and its alias unchanged when a font with the
        /// same preset Id is already registered.
        /// </summary>
        public static bool RegisterFont(FontPreset preset, string alias)
        {
            var f = RegisteredFonts.FirstOrDefault(x => x.Info.Id == preset.Id);

            if (f != null)
                return false;

            RegisteredFonts.Add(new FontAndroid(preset, alias));
            return true;
        }

        public static FontAndroid GetRegisteredFont(string alias)
        {
            // A null or empty alias returns null without scanning the list.
            if (String.IsNullOrEmpty(alias))
                return null;

            var f = RegisteredFonts.FirstOrDefault(x => x.Alias == alias);


            return f;
        }

        /// <summary>
        /// These typefaces can be set only by derived classes and stay null until then; RequestFont
        /// hands them out as they are.
        /// </summary>
        public static Typeface FontMaterial { get; protected set; }

        public static Typeface FontAwesomeBrands { get; protected set; }
        public static Typeface FontAwesomeLight { get; protected set; }
        public static Typeface FontAwesomeSolid { get; protected set; }
        public static Typeface FontAwesome { get; protected set; }

        /// <summary>
        /// Falls back to FontAwesomeSolid only when no icon key is configured; a configured key
        /// that RequestFont does not know, such as "xyz", yields null rather than the fallback.
        /// </summary>
        public static Typeface FontIcons
        {
            get
            {
                var ret = FontAwesomeSolid;
                if (!String.IsNullOrEmpty(NorvoNia.Core.Current.Info?.FontIcons))
                {
                    ret = RequestFont(NorvoNia.Core.Current.Info.FontIcons);
                }
                return ret;
            }
        }
        public static Typeface FontTabbedBar
        {
            get
            {
                var f = RequestFont(NorvoNia.AppUI.TabsFont);
                return f;
            }
        }
        private static Typeface _fontIconsSelected = null;
        /// <summary>
        /// Returns FontAwesomeSolid until a derived class assigns a selected-icon typeface.
        /// </summary>
        public static Typeface FontIconsSelected
        {
            get
            {
                var ret = FontAwesomeSolid;
                if (_fontIconsSelected != null)
                {
                    ret = _fontIconsSelected;
                }
                return ret;
            }
            protected set
            {
                _fontIconsSelected = value;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "material" returns FontMaterial, while "Material"
        /// or null returns null.
        /// </summary>
        public static Typeface RequestFont(string key)
        {

            switch (key)
            {
                case "fa":
                    return FontAwesome;
                case "fabrands":
                    return FontAwesomeBrands;
                case "falight":
                    return FontAwesomeLight;
                case "fasolid":
                    return FontAwesomeSolid;
                case "material":
                    return FontMaterial;


            }

            return null;
        }
        public Context AppContext { get; protected set; }
        /// <summary>
        /// Any player assigned here is stopped and released at the next PlayBeep, and is replaced
        /// by a new one.
        /// </summary>
        public MediaPlayer MediaPlayer;

        /// <summary>
        /// Any exception is swallowed, so a missing "sound.mp3" asset or a null AppContext plays
        /// nothing and reports nothing.
        /// </summary>
        public void PlayBeep()
        {
            try
            {
                if (MediaPlayer != null && MediaPlayer.IsPlaying)
                    MediaPlayer.Stop();
                if (MediaPlayer != null)
                {
                    MediaPlayer.Release();
                    MediaPlayer = null;
                }
                if (MediaPlayer == null)
                    MediaPlayer = new MediaPlayer();
                // Create a new MediaPlayer. This is required, otherwise it will fail on some Galaxy devices.
                AssetFileDescriptor afd = AppContext.Assets.OpenFd("sound.mp3");
                MediaPlayer.SetDataSource(afd.FileDescriptor, afd.StartOffset, afd.Length);
                afd.Close();
                // Prepare is synchronous, so the player is ready by the time Start runs below.
                MediaPlayer.Prepare();
                MediaPlayer.SetVolume(1f, 1f);
                MediaPlayer.Looping = false;
                MediaPlayer.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true when either the Back or the Home key is missing as a device key; only a
        /// device that reports both returns false.
        /// </summary>
        public bool HasNavBar()
        {
            var hasBackKey = KeyCharacterMap.DeviceHasKey(Keycode.Back);
            var hasHomeKey = KeyCharacterMap.DeviceHasKey(Keycode.Home);

            return !(hasBackKey && hasHomeKey);
        }
    }
}
