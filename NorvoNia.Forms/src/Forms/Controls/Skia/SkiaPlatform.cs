/*
 * Extension methods that convert between pixels and device-independent units by dividing or
 * multiplying by Core.DisplayDensity. At a density of 3, 30 pixels become 10 units, and 10 units
 * convert back to 30 pixels.
 */
namespace NorvoNia.Forms.Controls.Skia
{
    public static class SkiaPlatform
    {
        public static float ToDeviceUnits(this float value)
        {
            return (value / Core.DisplayDensity);
        }

        public static double ToDeviceUnits(this double value)
        {
            return (value /Core.DisplayDensity);
        }


        public static float ToPixels(this float value)
        {
            return (value * Core.DisplayDensity);
        }

        public static double ToPixels(this double value)
        {
            return (value * Core.DisplayDensity);
        }
    }
}
