/*
 * Pairs a file name with a sensor rotation and a processed flag.
 */
namespace NorvoNia.Forms.Content.Camera.Controls
{
    public class CameraQueuedPictured
    {
        public string Filename { get; set; }
        public double SensorRotation { get; set; }

        public bool Processed { get; set; }
    }
}
