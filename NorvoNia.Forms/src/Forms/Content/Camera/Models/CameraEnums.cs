/*
 * Camera modes saved as ints in Settings ("CameraFilter" defaults to 2, the colour negative), and
 * the device orientation the platform reports.
 */
namespace NorvoNia.Forms.Content.Camera.Models
{
    public enum CameraEffect
    {
        None,
        Positive,
        ColorNegativeAuto,
        ColorNegativeManual,
        GrayscaleNegative,
        Grayscale,
        Debug
    }

    public enum CameraPickerMode
    {
        None
    }

    public enum DeviceOrientation
    {
        Portrait,
        PortraitUpsideDown,
        Landscape,
        LandscapeLeft,
        LandscapeRight
    }
}
