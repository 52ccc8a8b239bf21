/*
 * Preview and capture options of CameraPreview ("CameraDisplayMode" is saved as an int and
 * defaults to 2, Fill).
 */
namespace NorvoNia.Forms.Content.Camera.Controls
{
    public enum StretchModes
    {
        None,
        Fit,
        Fill,
        AspectFillY
    }

    public enum CameraPosition
    {
        Back,
        Front
    }

    public enum CaptureLocationType
    {
        Gallery,
        ToData
    }

    public enum CameraState
    {
        Closed,
        Opened
    }
}
