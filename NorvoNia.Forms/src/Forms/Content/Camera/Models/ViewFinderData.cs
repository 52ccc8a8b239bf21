/*
 * Builds the fixed catalogue of film formats and the list of viewfinder presets when constructed,
 * and joins a preset with its format into a CameraFormatWithLens. Formats must be filled before
 * presets, because the default presets are derived from them. Presets come from JSON stored in
 * Settings under User_ViewportPresets, falling back to one preset per format when nothing usable
 * is stored.
 */
using NorvoNia.Forms.Content.Camera.Extensions;
using NorvoNia.Specials.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorvoNia.Forms.Content.Camera.Models
{
    public class ViewFinderData
    {
        public ViewFinderData()
        {
            AddFormats();
            AddPresets();

        }

        public List<ViewfinderPreset> Presets { get; set; }

        public List<CameraFormat> Formats { get; set; }

        /// <summary>
        /// Static and indented, unlike SaveUserPresets, which stores compact JSON.
        /// </summary>
        public static string PrettyJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }

        public CameraFormatWithLens GetPresetData(string presetId)
        {

            // The first preset with a matching Id wins; an unknown Id gives null rather than an
            // exception.
            var preset = Presets.FirstOrDefault(x => x.Id == presetId);

            if (preset == null)
                return null;

            return GetPresetData(preset);
        }

        public CameraFormatWithLens GetPresetData(ViewfinderPreset preset)
        {
            var intPreset = Formats.FirstOrDefault(x => x.Id == preset.CameraFormat).ConvertTo<CameraFormatWithLens>();

            var lenses = new List<int>();

            // The lens string is split on commas and each tag turned into an integer, keeping
            // order, so 80,150 makes 80 the main FocalDistance.
            foreach (var lensTag in preset.CameraLens.TagsToList(","))
            {
                var distance = lensTag.ToInteger();
                lenses.Add(distance);
            }

            intPreset.FocalDistances = lenses.ToArray();
            return intPreset;
        }

        public void AddFormats()
        {
            // Replaces the whole list; the Ids here are the keys presets refer to through
            // CameraFormat, and only 35 sets a DefaultLens, so the other default presets get a
            // null CameraLens.
            Formats = new List<CameraFormat>
            {
                new CameraFormat(){
                    Id="35", Title="35 mm", Width = 36, Height = 24, DefaultLens = "35,50"
                },

                new CameraFormat(){
                    Id="645", Title="6x4.5", Width = 56, Height = 42,
                },
                new CameraFormat(){
                    Id="66", Title="6x6", Width = 56, Height = 56,
                },
                new CameraFormat(){
                    Id="67", Title="6x7", Width = 69, Height = 56,
                },
                new CameraFormat(){
                    Id="69", Title="6x9", Width = 82, Height = 56,
                },
                new CameraFormat(){
                    Id="612", Title="6x12", Width = 120, Height = 56,
                },
                new CameraFormat(){
                    Id="617", Title="6x17", Width = 169, Height = 56,
                },
                new CameraFormat(){
                    Id="45", Title="4x5", Width = 122, Height = 95,
                },
                new CameraFormat(){
                    Id="57", Title="5x7", Width = 172, Height = 121,
                },
                new CameraFormat(){
                    Id="410", Title="4x10", Width = 245, Height = 98,
                },
                new CameraFormat(){
                    Id="810", Title="8x10", Width = 245, Height = 195,
                },
                new CameraFormat(){
                    Id="1012", Title="10x12", Width = 299, Height = 240,
                },
                new CameraFormat(){
                    Id="1114", Title="11x14", Width = 345, Height = 269,
                },
                new CameraFormat(){
                    Id="1220", Title="12x20", Width = 497, Height = 295,
                },
                new CameraFormat(){
                    Id="1620", Title="16x20", Width = 497, Height = 396,
                },
                new CameraFormat(){
                    Id="2024", Title="20x24", Width = 598, Height = 497,
                }
            };
        }

        public List<ViewfinderPreset> LoadUserPresets()
        {
            var stored = Settings.Current.GetValueOrDefault("User_ViewportPresets", string.Empty);
            // An empty or missing value skips parsing; a stored empty array gives an empty list,
            // not null, so defaults are not created.
            if (!string.IsNullOrEmpty(stored))
            {
                try
                {
                    return JsonConvert.DeserializeObject<List<ViewfinderPreset>>(stored);
                }
                catch (Exception e)
                {
                    // A parse failure is only logged, and the null returned below tells AddPresets
                    // to fall back to defaults.
                    Console.WriteLine(e);
                }
            }

            return null;
        }

        public void SaveUserPresets(List<ViewfinderPreset> value)
        {
            // The whole list is overwritten under the same key; saving null stores the JSON null,
            // which later loads back as null and so restores the defaults.
            var valString = JsonConvert.SerializeObject(value);
            Settings.Current.AddOrUpdateValue("User_ViewportPresets", valString);
        }

        public List<ViewfinderPreset> CreateDefaultPresets()
        {
            var distances = new List<ViewfinderPreset>();

            foreach (var item in Formats)
            {
                var preset = new ViewfinderPreset
                {
                    Id = item.Id,
                    Title = item.Title,
                    CameraFormat=item.Id,
                    CameraLens = item.DefaultLens
                };

                // One preset per format, in catalogue order, with the preset Id equal to the
                // format Id.
                distances.Add(preset);
            }

            return distances;
        }

        public void AddPresets()
        {
            Presets = LoadUserPresets();
            if (Presets == null)
                Presets = CreateDefaultPresets();
        }
    }

}
