/*
 * The physical camera the platform opened: its id, sensor size in mm and native focal length,
 * with the metadata of the last capture. Saved and reported as JSON.
 */
using NorvoNia.Forms.Content.Camera.Extensions;

namespace NorvoNia.Forms.Content.Camera.Models
{
    public class CameraUnit
    {
        public string Id { get; set; }

        public double SensorWidth { get; set; }

        public double SensorHeight { get; set; }

        public double FocalLength { get; set; }

        public double SensorCropFactor
        {
            get { return Calculate.CropFactor(SensorWidth, SensorHeight); }
        }

        public Metadata Meta { get; set; } = new Metadata();
    }
}
