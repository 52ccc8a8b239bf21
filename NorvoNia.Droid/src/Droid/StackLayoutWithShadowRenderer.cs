/*
 * Gives a Grid a drop shadow by raising the native view's elevation when an element is attached.
 */
using NorvoNia.Xam;
using Android.Content;
using Android.OS;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.StackLayoutWithShadow), typeof(NorvoNia.Droid.StackLayoutWithShadowRenderer))]
namespace NorvoNia.Droid
{
    public class StackLayoutWithShadowRenderer : VisualElementRenderer<Grid>
    {
        public StackLayoutWithShadowRenderer(Context context) : base(context)
        {
        }

        Color ShadowColor { get; set; }

        void UpdateElevation()
        { 
            // Elevation is only available from Lollipop (API 21) onward, so older versions get no
            // shadow.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                    // The value is in pixels, so 15 is not scaled by screen density.
                    Elevation = 15;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Grid> e)
        {
            base.OnElementChanged(e);

            if (Element == null)
            {
                return;
                
            }


            UpdateElevation();



        }


    }

}
