/*
 * Plain holder for a picture's orientation, ISO value, name and focal length.
 */

namespace NorvoNia.Forms.Content.Camera.Models
{
    public class Metadata
    {
        public int Orientation { get; set; }

        public int ISO { get; set; }

        public string Name { get; set; }

        public double FocalLength { get; set; }


    }
}
