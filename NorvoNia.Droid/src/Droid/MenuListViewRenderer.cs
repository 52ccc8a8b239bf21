/*
 * Works like the tag-driven list renderer but applies its styling unconditionally. Every property
 * change on the element sets a transparent selector and cache color hint, and turns off scrollbars
 * on the renderer and on its first child.
 */
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.UI.MenuListView), typeof(NorvoNia.Droid.MenuListViewRenderer))]
namespace NorvoNia.Droid
{

    public class MenuListViewRenderer : Xamarin.Forms.Platform.Android.ListViewRenderer
    {
        public MenuListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Element == null)
            {
                return;
            }
         
            ((AbsListView)Control).SetSelector(Android.Resource.Color.Transparent);
            ((AbsListView)Control).CacheColorHint = Xamarin.Forms.Color.Transparent.ToAndroid();

            HorizontalScrollBarEnabled = false;
            VerticalScrollBarEnabled = false;


            // The ChildCount check makes sure GetChildAt(0) is only called when a child exists.
            if (ChildCount>0)
            {
                GetChildAt(0).HorizontalScrollBarEnabled = false;
                GetChildAt(0).VerticalScrollBarEnabled = false;
            }
        }
    }

}
