/*
 * Sizes the on-screen frame for one preset from the available area and the camera focal length.
 * UpdateViewport feeds these in, RecalculateFrame scales the area by camera focal over the
 * preset's 35 mm equivalent and fits the format ratio, and OnInvalidated then fires the shared
 * event. FrameWidth and FrameHeight never notify by themselves.
 */
using NorvoNia.Framework.Abstractions;
using System;
using Xamarin.Forms;

namespace NorvoNia.Forms.Content.Camera
{
    /// <summary>
    /// Viewport, рассчитанный по данным о пресете
    /// </summary>
    public class PresetViewport : BindableObject, IHasStringId
    {
        public string Id { get; set; }

        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it; it
        /// is called with null event arguments.
        /// </summary>
        public  EventHandler OnInvalidatedEvent;
        public virtual void OnInvalidated()
        {
            RecalculateFrame();
            OnInvalidatedEvent?.Invoke(this, null);
        }

        private double _AvailableWidth;
        /// <summary>
        /// Доступный ширина для вьюпорта
        /// </summary>
        public double AvailableWidth
        {
            get
            {
                return _AvailableWidth;
            }
            set
            {
                if (_AvailableWidth != value)
                {
                    _AvailableWidth = value;
                    OnPropertyChanged(nameof(AvailableWidth));
                    RecalculateFrame();
                }
            }
        }

        private double _AvailableHeight;
        /// <summary>
        /// Доступная высота для вьюпорта
        /// </summary>
        public double AvailableHeight
        {
            get
            {
                return _AvailableHeight;
            }
            set
            {
                if (_AvailableHeight != value)
                {
                    _AvailableHeight = value;
                    OnPropertyChanged(nameof(AvailableHeight));
                    RecalculateFrame();
                }
            }
        }

        /// <summary>
        /// Пользовательский пресет вьюпорта (формат, рисунок)
        /// </summary>
        public CameraFormatWithLens Preset { get; set; }

        /// <summary>
        /// Инициализирует
        /// </summary>
        /// <param name="preset"></param>
        public void Init(CameraFormatWithLens preset)
        {
            // The Id is the first focal length as text, so lenses 35,50 give 35, and presets
            // sharing a first lens share an Id.
            Id = preset.FocalDistance.ToString();
            Preset = preset;
            OnInvalidated();
        }

        public void SmartInitialize()
        {
            // Zero in both means the frame has not been sized yet; a sized frame is kept as is.
            if (FrameHeight == 0 && FrameWidth == 0)
            {
                RecalculateFrame();
            }
        }

        /// <summary>
        /// Обновляет Viewport согласно новой модели камеры или объектива
        /// </summary>
        protected void RecalculateFrame()
        {
            if (Preset == null)
                return;

            // Without a camera focal length or width nothing can be scaled, so the frame collapses
            // to zero and IsVisible then reports true.
            if (ViewportFocalLength == 0 || AvailableWidth == 0)
            {
                FrameHeight = 0;
                FrameWidth = 0;
                return;
            }

            // For example a camera focal of 26 and a preset equivalent of 52 give 0.5, so the
            // frame spans half the fitted side; a longer preset lens makes it smaller.
            var ratio = ViewportFocalLength / Preset.FocalDistance35mm;

            // An area taller, for its width, than the format ratio is fitted by width: for 1080 by
            // 1920 and 35 mm, 1.78 is at least 1.5.
            if (AvailableHeight / AvailableWidth >= Preset.Ratio)
            {
                //Пропорциональное вычисление экрана до пропорций формата(по ширине)
                var width = (int)(AvailableWidth * ratio);
                // The cast above truncates the scaled width, so 1080 × 0.333 becomes 359; the
                // derived side is left unrounded.
                var height = width * Preset.Ratio;

                FrameWidth = width;
                FrameHeight = height;
            }
            else
            {
                //Пропорциональное вычисление экрана до пропорций формата(по высоте)
                var height = (int)(AvailableHeight * ratio);
                var width = height / Preset.Ratio;

                FrameWidth = width;
                FrameHeight = height;
            }
        }

        /// <summary>
        /// Рассчитанная в результате выбранного пресета доступная ширина для вьюпорта 
        /// </summary>
        public double FrameWidth { get; set; }

        /// <summary>
        /// Рассчитанная в результате выбранного пресета доступная высота для вьюпорта 
        /// </summary>
        public double FrameHeight { get; set; }

        private Color _color;
        public Color FrameColor
        {
            get
            {
                return _color;
            }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged(nameof(FrameColor));
                }
            }
        }

        private double _viewportFocalLength;
        /// <summary>
        /// Фокусное расстояние, которое необходимо предоставлять для расчета вьюпорта
        /// </summary>
        public double ViewportFocalLength
        {
            get
            {
                return _viewportFocalLength;
            }
            set
            {
                if (_viewportFocalLength != value)
                {
                    _viewportFocalLength = value;
                    // Unlike the area setters this does not recalculate; the frame follows only
                    // through UpdateViewport or OnInvalidated.
                    OnPropertyChanged(nameof(ViewportFocalLength));
                }
            }
        }

        /// <summary>
        /// Может ли вьюпорт данного формата и пропорции быть отображен на текущем фока
        /// </summary>
        public bool IsVisible
        {
            get
            {
                // Only one side needs to fit, so a frame wider than the area but not taller still
                // counts as visible.
                return FrameWidth <= AvailableWidth || FrameHeight <= AvailableHeight;
            }
        }

        public void UpdateViewport(double width, double height, double cameraFocal)
        {
            // The focal length is set first so the recalculations triggered by the width and
            // height setters already use it; OnInvalidated then recalculates even when the area
            // did not change.
            ViewportFocalLength = cameraFocal;
            AvailableWidth = width;
            AvailableHeight = height;
            OnInvalidated();
            OnPropertyChanged(nameof(IsVisible));
            OnPropertyChanged(nameof(FrameWidth));
            OnPropertyChanged(nameof(FrameHeight));
        }

        /// <summary>
        /// Обновляет всем публичные свойства
        /// </summary>
        public void RaiseProperties()
        {
            var type = this.GetType();

            foreach (var info in type.GetProperties())
            {
                if (info.CanRead)
                    OnPropertyChanged(info.Name);
            }
        }
    }
}
