/*
 * Binds the Camera control's geotag and custom-album properties to view-model properties of those
 * names, and keeps its binding context equal to the surrounding one.
 */
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Main;
using NorvoNia.Pages;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera
{
    public partial class ContentCameraNegative : IncludedContent
    {
        private void SetupCameraBindings()
        {
            Camera.SetBinding(CameraPreview.GeotagProperty, nameof(MainVModel.Geotag));
            Camera.SetBinding(CameraPreview.CustomAlbumProperty, nameof(MainVModel.CustomAlbum));
            // The "." path binds to the source object itself, so Camera's context follows the
            // inherited context.
            Camera.SetBinding(BindableObject.BindingContextProperty, ".");
        }
    }
}
