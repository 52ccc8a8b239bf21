/*
 * Renders a FontIconLabel on Android with an icon typeface. Whenever an element is attached or
 * raises RendererNeedUpdate, OnUpdateSkin uses the label's named font if it resolves, otherwise
 * the shared icon font, and then updates the layout. OnElementChanged moves the RendererNeedUpdate
 * subscription from the old element to the new one, and Dispose removes it.
 */
using System;
using Android.Content;
using Android.Graphics;
using NorvoNia.Droid;
using NorvoNia.Xam;
using NorvoNia.Xam.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Rect = Android.Graphics.Rect;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.FontIconLabel), typeof(NorvoNia.Droid.FontIconLabel_Renderer))]
namespace NorvoNia.Droid
{
    /// <summary>
    /// Renderers
    /// </summary>
    public class FontIconLabel_Renderer : LabelRenderer
    {
        public FontIconLabel_Renderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Takes half of the preset's TranslationY, scaled by display density, as Top and its
        /// negation as Bottom; for example, TranslationY -4 at density 2 gives Top -4 and Bottom 4.
        /// With no preset, or a value of zero, every edge is 0.
        /// </summary>
        Rect Padding
        {
            get
            {
                Rect ret = new Rect();
                if(CurrentLabel?.Preset != null)
                {
                    var padding = CurrentLabel.Preset.TranslationY / 2;
                    if(padding < 0)
                    {
                        ret = new Android.Graphics.Rect() 
                        {
                            Top = (int)(padding * Core.DisplayDensity),
                            Bottom = (int)(-padding * Core.DisplayDensity)
                        };
                    }
                    else  if(padding > 0)
                    {
                        ret = new Android.Graphics.Rect()
                        {
                            Top = (int)(padding * Core.DisplayDensity),
                            Bottom = (int)(-padding * Core.DisplayDensity)
                        };
                    }
                }
                return ret;
            }
        }

        protected FontIconLabel CurrentLabel { get; private set; }

        protected Typeface IconFont
        {
            get
            {
                return DroidCoreBase.FontIcons;
            }
        }

        void OnUpdateSkin(object sender, EventArgs e)
        {
            Typeface font = null;
            // An empty font name, or one that RequestFont returns null for, falls back to
            // IconFont.
            if (!string.IsNullOrEmpty(CurrentLabel.Font))
            {
                font = DroidCoreBase.RequestFont(CurrentLabel.Font);
            }
            if(font == null)
            {
                this.Control.Typeface = IconFont;
            }
            else 
            {
                
                this.Control.Typeface = font;
            }

            UpdateLayout();

        }
        protected override void Dispose(bool disposing)
        {
            if(CurrentLabel != null) 
            {
                CurrentLabel.RendererNeedUpdate -= OnUpdateSkin;
            }
            base.Dispose(disposing);
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null) 
            {                
                FontIconLabel current = (FontIconLabel)e.OldElement;
                current.RendererNeedUpdate -= OnUpdateSkin;
            }
            if(e.NewElement != null) 
            {
                CurrentLabel = (FontIconLabel)e.NewElement;
                CurrentLabel.RendererNeedUpdate += OnUpdateSkin;
            }
            else 
            {
                // On detach, CurrentLabel points at the old element, so OnUpdateSkin below still
                // has a label to read.
                CurrentLabel = (FontIconLabel)e.OldElement;
            }

            // Runs on every element change, so the typeface is set without waiting for
            // RendererNeedUpdate.
            OnUpdateSkin(null, null);
        }
    }

}
