/*
 * User preset that names a film format by its Id and lists lens focal lengths as a comma-separated
 * string; ViewFinderData stores these presets as JSON.
 */
using NorvoNia.Forms.Content.Camera.Extensions;
using NorvoNia.Framework.Abstractions;

using FFImageLoading.Transformations;


namespace NorvoNia.Forms.Content.Camera.Models
{
    /// <summary>
    /// Пользовательский вариант контроллера кадра с пользовательскими каталогом фокальных длин объективов и пропорцией
    /// </summary>
    public class ViewfinderPreset : BindableModel, IHasStringId
    {

        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                // Only Title notifies on change, so edits to CameraFormat or CameraLens reach
                // bindings only through RaiseProperties.
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged(nameof(Title));
                }
            }
        }

        public string Id { get; set; }

        public string CameraFormat { get; set; }

        public string CameraLens { get; set; }

	}
}
