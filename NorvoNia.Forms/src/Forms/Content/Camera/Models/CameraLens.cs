/*
 * Plain lens record: string identifier, display title and the real focal length as a whole number.
 */
using NorvoNia.Framework.Abstractions;

namespace NorvoNia.Forms.Content.Camera.Models
{
    public class CameraLens : IHasStringId
    {
        public string Id { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Реальная фактическая фокусная длина
        /// </summary>
        public int FocalDistance { get; set; }

    }
}
