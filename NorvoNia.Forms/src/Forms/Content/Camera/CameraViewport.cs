/*
 * Extends the preset viewport with crop factors derived from the active camera's sensor size and
 * focal length, caching each one after its first read.
 */
namespace NorvoNia.Forms.Content.Camera
{
    /// <summary>
    /// Вьюпорт, рассчитывающий себя по данным о активном экземпляре камеры
    /// </summary>
    public class CameraViewport : PresetViewport
    {
        /// <summary>
        /// Активная камера - пользовательская фактическая информация, содержащая Id фактической камеры
        /// и используемый при этом объектив
        /// </summary>
        private Models.CameraUnit _camera;
        public Models.CameraUnit Camera
        {
            get
            {
                return _camera;
            }
            set
            {
                if (_camera != value)
                {
                    _camera = value;
                    // Clearing both caches here; the viewport factor is also recomputed when the
                    // preset focal distance changes.
                    InvalidateCameraViewportData();
                }
            }
        }

        private double _sensorCropFactor;
        /// <summary>
        /// Фактор расчета сенсора по отношению к полнокадровому
        /// </summary>
        public double SensorCropFactor
        {
            get
            {
                if (Camera == null)
                    return 0;

                // Zero marks the cache as empty, so a computed zero is recomputed on every read.
                if (_sensorCropFactor == 0)
                    _sensorCropFactor = Extensions.Calculate.CropFactor(Camera.SensorWidth, Camera.SensorHeight);
                return _sensorCropFactor;
            }
        }

        private void InvalidateCameraViewportData()
        {
            _sensorCropFactor = 0;
            _viewportCropFactor = 0;
        }

        private double _viewportCropFactor;
        private double _viewportPresetFocal;

        public double ViewportCropFactor
        {
            get
            {
                // Without a camera the factor is a neutral 1, while SensorCropFactor reports 0.
                if (Camera == null)
                {
                    return 1;
                }

                if (_viewportCropFactor == 0 || _viewportPresetFocal != Preset.FocalDistance)
                {
                    _viewportPresetFocal = Preset.FocalDistance;
                    // For example a sensor factor of 6, a camera focal of 4.25 and a preset focal
                    // of 80 give 6 × 0.053125 = 0.31875.
                    _viewportCropFactor = SensorCropFactor * (Camera.FocalLength / Preset.FocalDistance);
                }
                return _viewportCropFactor;
            }
        }
    }
}
