/*
 * The catalogue of named icon presets lives in public static fields. Each preset holds a glyph
 * string, numeric size and offset settings, and a font key, which is null on most entries. The
 * lookups use reflection over public fields, compare text case-insensitively by lowercasing both
 * sides, and return the first match. They return null, or an empty name, for null or empty input
 * or when nothing matches.
 */
using System;

using System.Reflection;
using Xamarin.Forms.Internals;

namespace NorvoNia.Xam
{
    /// <summary>
    /// Preserve on all members keeps the linker from stripping the static fields, which the
    /// reflection lookups below must still find at runtime.
    /// </summary>
    [Preserve(AllMembers = true)]
    public static class FontIcons
    {
        public static FontIconsPreset GetPresetById(string id)
        {
            FontIconsPreset res = null;

            if (!string.IsNullOrEmpty(id))
            {
                // This lookup scans the public fields declared on FontIcons, keeping only
                // those whose type is FontIconsPreset, and reads each as a static field.
                foreach (FieldInfo field in typeof(FontIcons).GetFields())
                {
                    if (field.FieldType == typeof(FontIconsPreset))
                    {
                        var preset = field.GetValue(null) as FontIconsPreset;
                        // Ids are matched case-insensitively, and the loop stops at the first hit.
                        if (preset.Id.ToLowerInvariant() == id.ToLowerInvariant())
                        {
                            res = preset;
                            break;
                        }
                    }
                }
            }

            return res;
        }

        public static string GetPresetName(string id)
        {
            string res = "";

            // The result is the matching field's name rather than the preset itself, and it stays
            // an empty string when id is null, empty or unmatched.
            if (!string.IsNullOrEmpty(id))
            {
                foreach (FieldInfo field in typeof(FontIcons).GetFields())
                {
                    if (field.FieldType == typeof(FontIconsPreset))
                    {
                        var preset = (FontIconsPreset)field.GetValue(null);
                        if (preset.Id.ToLowerInvariant() == id.ToLowerInvariant())
                        {
                            res = field.Name;
                            break;
                        }
                    }
                }
            }

            return res;
        }

        public static FontIconsPreset GetPresetByIcon(string unicode)
        {
            FontIconsPreset res = null;

            // Glyph strings are compared after lowercasing, so the search keys on the preset's
            // icon text rather than its id or name.
            if (!string.IsNullOrEmpty(unicode))
            {
                foreach (FieldInfo field in typeof(FontIcons).GetFields())
                {
                    if (field.FieldType == typeof(FontIconsPreset))
                    {
                        var preset = field.GetValue(null) as FontIconsPreset;
                        if (preset.icon.ToLowerInvariant() == unicode.ToLowerInvariant())
                        {
                            res = preset;
                            break;
                        }
                    }
                }
            }

            return res;
        }


        public static FontIconsPreset GetPresetByName(string name)
        {
            FontIconsPreset res = null;

            if (!string.IsNullOrEmpty(name))
            {
                // The name is normalised to field form by trimming, then replacing spaces and
                // hyphens with underscores, and the match is case-insensitive. For example "
                // fa-long-arrow left " becomes "fa_long_arrow_left" and finds that field. The fa_
                // prefix is not added, so "long-arrow-left" matches nothing.
                string fieldName = name.Trim().Replace(" ", "_").Replace("-", "_");

                // Like the lookups above, this one scans the catalogue's own fields in
                // FontIcons.
                foreach (FieldInfo field in typeof(FontIcons).GetFields())
                {
                    if (field.FieldType == typeof(FontIconsPreset))
                    {
                        FontIconsPreset preset = field.GetValue(null) as FontIconsPreset;

                        if (field.Name.ToLowerInvariant() == fieldName.ToLowerInvariant())
                        {
                            res = preset;
                            break;
                        }
                    }
                }
            }

            return res;
        }


        /// <summary>
        /// Most presets use a size setting of 1 and an offset setting of 0.5; entries that differ
        /// carry their own per-glyph values.
        /// </summary>
        public static FontIconsPreset fa_facebook_square = new FontIconsPreset("\uF082", 1, "fabrands", 0.5);
        public static FontIconsPreset fa_google = new FontIconsPreset("\uF1A0", 1, "fabrands", 0.5);
        public static FontIconsPreset fa_save = new FontIconsPreset("\uF0C7", 1, "fasolid", 0.5);
        public static FontIconsPreset fa_sms = new FontIconsPreset("\uF7CD", 1, "fasolid", 0.5);
        /// <summary>
        /// From here on a null font key is passed instead of a named font.
        /// </summary>
        public static FontIconsPreset fa_star = new FontIconsPreset("\uF005", 1, null, 0.5);
        public static FontIconsPreset fa_bars = new FontIconsPreset("\uF0C9", 1.075, null, 0.5);
        public static FontIconsPreset fa_long_arrow_left = new FontIconsPreset("\uF177", 1.2, null, 0.5);
        public static FontIconsPreset fa_long_arrow_up = new FontIconsPreset("\uF176", 1.1, null, 0.5);
        public static FontIconsPreset fa_arrow_to_top = new FontIconsPreset("\uF341", 1.2, null, 0.5);
        public static FontIconsPreset fa_ballot = new FontIconsPreset("\uF732", 1, null, 0.5);
        public static FontIconsPreset fa_file_contract = new FontIconsPreset("\uF56C", 1, null, 0.5);
        public static FontIconsPreset fa_file_alt = new FontIconsPreset("\uF15C", 1, null, 0.5);
        public static FontIconsPreset fa_paw = new FontIconsPreset("\uF1B0", 1, null, 0.5);
        public static FontIconsPreset fa_sitemap = new FontIconsPreset("\uF0E8", 1, null, 0.5);
        public static FontIconsPreset fa_book = new FontIconsPreset("\uF02D", 1, null, 0.5);
        public static FontIconsPreset fa_home = new FontIconsPreset("\uF015", 1, null, 0.5);
        public static FontIconsPreset fa_box_alt = new FontIconsPreset("\uF49A", 1, null, 0.5);
        public static FontIconsPreset fa_fill_drip = new FontIconsPreset("\uF576", 0.9, null, 0.5);
        public static FontIconsPreset fa_fill = new FontIconsPreset("\uF575", 1, null, 0.5);
        public static FontIconsPreset fa_flask_potion = new FontIconsPreset("\uF6E1", 1, null, 0.5);
        public static FontIconsPreset fa_tint = new FontIconsPreset("\uF043", 1, null, 0);
        public static FontIconsPreset fa_water = new FontIconsPreset("\uF773", 1, null, 0.5);
        public static FontIconsPreset fa_atlas = new FontIconsPreset("\uF558", 0.95, null, 0.5);
        public static FontIconsPreset fa_globe = new FontIconsPreset("\uF0AC", 0.95, null, 0.5);
        public static FontIconsPreset fa_compass = new FontIconsPreset("\uF14E", 1, null, 0.5);
        public static FontIconsPreset fa_flag = new FontIconsPreset("\uF024", 1, null, 0.5);
        public static FontIconsPreset fa_heart = new FontIconsPreset("\uF004", 1, null, 0.5);
        /// <summary>
        /// This field name has no fa_ prefix, so a name lookup must omit it too.
        /// </summary>
        public static FontIconsPreset arrow_alt_circle_left = new FontIconsPreset("\uF359", 1.1, null, 0.5);
        public static FontIconsPreset fa_phone = new FontIconsPreset("\uF095", 1, null, 1.1);
        public static FontIconsPreset fa_phone_volume = new FontIconsPreset("\uF2A0", 1, null, 0.5);
        public static FontIconsPreset fa_phone_square = new FontIconsPreset("\uF098", 1.1, null, 0.5);
        public static FontIconsPreset fa_envelope = new FontIconsPreset("\uF0E0", 0.9, null, 0.5);
        public static FontIconsPreset fa_car = new FontIconsPreset("\uF1B9", 1.1, null, 0.5);
        public static FontIconsPreset fa_shopping_basket = new FontIconsPreset("\uF291", 1.1, null, 0.5);
        public static FontIconsPreset fa_box_heart = new FontIconsPreset("\uF49D", 1.1, null, 0.5);
        public static FontIconsPreset fa_calendar_check = new FontIconsPreset("\uF274", 1.1, null, 0.5);
        public static FontIconsPreset fa_plus_octagon = new FontIconsPreset("\uF301", 1.1, null, 0.5);
        public static FontIconsPreset fa_info_circle = new FontIconsPreset("\uF05A", 1.1, null, 0.5);
        public static FontIconsPreset fa_route = new FontIconsPreset("\uF4D7", 1.1, null, 0.5);
        public static FontIconsPreset fa_location_arrow = new FontIconsPreset("\uF124", 1, null, 0.5);
        public static FontIconsPreset fa_arrow_alt_left = new FontIconsPreset("\uF355", 1, null, 0.5);
        public static FontIconsPreset fa_arrow_alt_right = new FontIconsPreset("\uF356", 1, null, 0.5);
        public static FontIconsPreset fa_dice_one = new FontIconsPreset("\uF525", 0.9, null, 0.5);
        public static FontIconsPreset fa_images = new FontIconsPreset("\uF302", 1, null, 0.5);
        public static FontIconsPreset fa_times_circle = new FontIconsPreset("\uF057", 1, null, 0.5);
        public static FontIconsPreset fa_map_marked_alt = new FontIconsPreset("\uF5A0", 0.9, null, 0.5);
        public static FontIconsPreset fa_map_marker_alt = new FontIconsPreset("\uF3C5", 1, null, 0.5);
        public static FontIconsPreset fa_browser = new FontIconsPreset("\uF37E", 1, null, 0.5);
        public static FontIconsPreset fa_sliders_h = new FontIconsPreset("\uF1DE", 1, null, 0.5);
        public static FontIconsPreset fa_wrench = new FontIconsPreset("\uF0AD", 1, null, 0.5);
        public static FontIconsPreset fa_cog = new FontIconsPreset("\uF013", 1.1, null, 0.5);
        public static FontIconsPreset fa_exclamation_triangle = new FontIconsPreset("\uF071", 1, null, 0.5);
        public static FontIconsPreset fa_chevron_right = new FontIconsPreset("\uF054", 1, null, 0.5);
        public static FontIconsPreset fa_chevron_left = new FontIconsPreset("\uF053", 1.01, null, 0.5);
        public static FontIconsPreset fa_angle_left = new FontIconsPreset("\uF104", 1.2, null, 0.5);
        public static FontIconsPreset fa_caret_left = new FontIconsPreset("\uF0D9", 1.3, null, 0.5);
        public static FontIconsPreset fa_undo_alt = new FontIconsPreset("\uF2EA", 1, null, 0.5);
        public static FontIconsPreset fa_search = new FontIconsPreset("\uF002", 1, null, 0.5);
        public static FontIconsPreset fa_sort_amount_down = new FontIconsPreset("\uF160", 1.1, null, 0.5);
        public static FontIconsPreset fa_share_square = new FontIconsPreset("\uF14D", 1, null, 0.5);
        public static FontIconsPreset fa_share_alt = new FontIconsPreset("\uF1E0", 1, null, 0.5);
        /// <summary>
        /// This entry shares its glyph string and font key with fa_facebook_square; only the final
        /// offset setting differs.
        /// </summary>
        public static FontIconsPreset fa_facebook = new FontIconsPreset("\uF082", 1, "fabrands", 0);
        public static FontIconsPreset fa_vk = new FontIconsPreset("\uF189", 1, "fabrands", 0);
        public static FontIconsPreset fa_instagram = new FontIconsPreset("\uF16D", 1.1, "fabrands", 0);
       
    }
}
