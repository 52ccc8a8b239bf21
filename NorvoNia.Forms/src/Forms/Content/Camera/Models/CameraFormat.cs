/*
 * Describes a film frame format by its width and height, derives its aspect ratio, diagonal and
 * crop factor afresh on every read, and holds the comma-separated default lens list used for
 * default presets.
 */
using NorvoNia.Forms.Content.Camera.Extensions;
using NorvoNia.Framework.Abstractions;
using FFImageLoading.Transformations;


namespace NorvoNia.Forms.Content.Camera.Models
{
    public class CameraFormat : IHasStringId
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double Ratio
        {
            get
            {
                // A zero height returns 1 instead of dividing by zero; otherwise 6x7, with 69 by
                // 56, gives about 1.23.
                if (Height == 0)
                    return 1;
                return Width / Height;
            }
        }

        /// <summary>
        /// Вернет длину диагонали для формата видеокамеры
        /// </summary>
        public double Diagonal
        {
            get { return Calculate.Diagonal(Width, Height); }
        }

        /// <summary>
        /// Фактор кроп-фактора относительно 24 x 36.
        /// </summary>
        public double CropFactor
        {
            get { return Calculate.CropFactor(Diagonal); }

        }

        public string DefaultLens { get; set; }
    }
}
