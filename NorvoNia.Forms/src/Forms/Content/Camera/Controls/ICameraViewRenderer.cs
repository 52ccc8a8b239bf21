/*
 * What the platform renderer of CameraPreview offers to the pages: a still frame for Skia and
 * saving a JPEG stream into the gallery.
 */
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace NorvoNia.Forms.Content.Camera.Controls
{
    public interface ICameraViewRenderer
    {
        Task<SKBitmap> TakePictureForSkia();

        Task<bool> SaveJpgStreamToGallery(Stream stream, string filename, double sensor, string exifFromAnotherFilename = null);
    }
}
