/*
 * Android renderer for NiftyRoundedLabel. It gives the native label a rounded-rectangle
 * background, filled and outlined with CurvedBackgroundColor, with CurvedCornerRadius converted
 * from dp to pixels.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using NorvoNia.Nifty;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Nifty.NiftyRoundedLabel), typeof(NorvoNia.Droid.NiftyRoundedLabelRenderer))]
namespace NorvoNia.Droid
{

    /// <summary>
    /// Renderers
    /// </summary>
    public class NiftyRoundedLabelRenderer : LabelRenderer
    {
        GradientDrawable _gradientBackground;

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            var element = (NiftyRoundedLabel)Element;

            if(element == null)
            {
                return;
            }

            // A new drawable is built each time a non-null element arrives. The stroke is 4 pixels
            // wide and the same color as the fill, so it only thickens the shape's edge.
            _gradientBackground = new GradientDrawable();
            _gradientBackground.SetShape(ShapeType.Rectangle);
            _gradientBackground.SetColor(element.CurvedBackgroundColor.ToAndroid());
            _gradientBackground.SetStroke(4, element.CurvedBackgroundColor.ToAndroid());

            _gradientBackground.SetCornerRadius(DpToPixels(this.Context, Convert.ToSingle(element.CurvedCornerRadius)));
            this.Control.SetBackground(_gradientBackground);


        }

        /// <summary>
        /// Dip conversion multiplies by the display density: 8 dp at density 2.0 gives 16 pixels.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
