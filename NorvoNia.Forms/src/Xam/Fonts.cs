/*
 * Holds named font presets as public static fields and finds them through reflection. Each lookup
 * scans every public field of type FontPreset and compares one key case-insensitively. The lookups
 * match on the preset's Filename, its field name, or its Id. A null or empty key, or no match,
 * returns null. The first match found wins, and reflection does not promise any field order.
 */
using System;
using System.Reflection;

namespace NorvoNia.Xam
{
	public class Fonts
	{
        public static FontPreset GetPresetByFilename(string filename)
        {
            FontPreset retval = null;
            if (!string.IsNullOrEmpty(filename))
            {
                // GetFields() returns public fields only, so a preset stored in a private field is
                // invisible to these lookups.
                var fields = typeof(Fonts).GetFields();
                foreach (var field in fields)
                {
                    if (field.FieldType == typeof(FontPreset))
                    {
                        // Passing null as the instance works because the presets are static
                        // fields.
                        var value = (FontPreset)field.GetValue(null);
                        // Both sides are lower-cased with the invariant culture, so the comparison
                        // ignores case the same way on every device locale.
                        if (value.Filename.ToLowerInvariant() == filename.ToLowerInvariant())
                        {
                            retval = value;
                            break;
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Matches the C# field name rather than any preset property. For example, "ptsansbold" or
        /// "PTSANSBOLD" both return PTSansBold.
        /// </summary>
        public static FontPreset GetPresetByName(string name)
        {
            FontPreset retval = null;
            if (!string.IsNullOrEmpty(name))
            {
                var fields = typeof(Fonts).GetFields();
                foreach (var field in fields)
                {
                    if (field.FieldType == typeof(FontPreset))
                    {
                        var value = (FontPreset)field.GetValue(null);
                        if (field.Name.ToLowerInvariant() == name.ToLowerInvariant())
                        {
                            retval = value;
                            break;
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Compares against the preset's Id, using the same scan and case rules as the other two
        /// lookups.
        /// </summary>
        public static FontPreset GetPresetById(string id)
        {
            FontPreset retval = null;
            if (!string.IsNullOrEmpty(id))
            {
                var fields = typeof(Fonts).GetFields();
                foreach (var field in fields)
                {
                    if (field.FieldType == typeof(FontPreset))
                    {
                        var value = (FontPreset)field.GetValue(null);
                        if (value.Id.ToLowerInvariant() == id.ToLowerInvariant())
                        {
                            retval = value;
                            break;
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Every public static FontPreset field declared here becomes searchable by the lookups
        /// above with no other registration. Renaming a field changes what GetPresetByName accepts.
        /// </summary>
        public static FontPreset Istok = new FontPreset("Istok-Regular", "Istok-Bold", "Istok-Regular.ttf", "Istok-Bold.ttf", -0.05, 3.5, 0);

        public static FontPreset RalewayUi = new FontPreset("Raleway-SemiBold", "Raleway-Black", "Raleway-SemiBold.ttf", "Raleway-Black.ttf", 0, 0, 0);

        public static FontPreset RalewayFun = new FontPreset("Raleway-Light", "Raleway-SemiBold", "Raleway-Light.ttf", "Raleway-SemiBold.ttf", 0, 0, 0);

        public static FontPreset PTSans = new FontPreset("PTS55F", "PTS75F", "PTS55F.ttf", "PTS75F.ttf", 0, 0, 0);

        public static FontPreset LiberationSansBold = new FontPreset("LiberationSans-Bold", "LiberationSans-Bold", "LiberationSans-Bold.ttf", "LiberationSans-Bold.ttf", 0, 0, 0);

        public static FontPreset LiberationSans = new FontPreset("LiberationSans", "LiberationSans-Bold", "LiberationSans-Regular.ttf", "LiberationSans-Bold.ttf", 0, 0, 0);

        public static FontPreset Charis = new FontPreset("CharisSILR", "CharisSILB", "CharisSILR.ttf", "CharisSILB.ttf", 0, 0, 0);

        public static FontPreset Nicholson = new FontPreset("FHA Nicholson French NCV", "FHA Nicholson French NCV", "FHANicholson.otf", "FHANicholson.otf", 0, 0, 0);

        public static FontPreset PTSansBold = new FontPreset("PTS75F", "PTS75F", "PTS75F.ttf", "PTS75F.ttf", 0, 0, 0);

        public static FontPreset Alice = new FontPreset("Alice-Regular", "Alice-Regular", "Alice-Regular.ttf", "Alice-Regular.ttf", 3, 0, 0);

        public static FontPreset Crimson = new FontPreset("Crimson-Roman", "Crimson-Bold", "Crimson-Roman.ttf", "Crimson-Bold.ttf", 2.1, -2.6, 0);

        public static FontPreset RobotoLight = new FontPreset("Roboto-Light", "Roboto-Bold", "RobotoLight.ttf", "RobotoBold.ttf", 0, 2, 0);

        public static FontPreset RobotoMedium = new FontPreset("Roboto-Medium", "Roboto-Bold", "RobotoMedium.ttf", "RobotoBold.ttf", 1, -1, 0);

        public static FontPreset AvenirNextCyr = new FontPreset("AvenirNextCyr-Regular", "AvenirNextCyr-Bold", "AvenirNextCyr-Regular.ttf", "AvenirNextCyr-Bold.ttf", 0, 1.8, 0);

        public static FontPreset MavenPro = new FontPreset("MavenProRegular", "MavenProBold", "MavenPro-Regular.ttf", "MavenPro-Bold.ttf", 1.15, 1.7, 1.1);

        /// <summary>
        /// These last presets use the five-argument constructor: two name strings and three
        /// numbers, with no font file names like the presets above.
        /// </summary>
        public static FontPreset AppleSDGothicNeo = new FontPreset("AppleSDGothicNeo-Light", "AppleSDGothicNeo-Medium", 0, 0, 0);

        public static FontPreset DefaultAndroid = new FontPreset("sans-serif", "sans-serif-medium", 0, 0, 0);

        public static FontPreset AndroidRobotoLight = new FontPreset("sans-serif-light", "sans-serif-medium", 0, 0, 0);

        public static FontPreset DefaultiOs = new FontPreset("Helvetica", "Helvetica-Bold", 1, 0, 0);
    }
}
