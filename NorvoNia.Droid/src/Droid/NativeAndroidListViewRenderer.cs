/*
 * Hides scrollbars on a Forms ListView and, for a list whose Tag property reads "Menu", removes
 * the tap selector and sets a transparent cache color. Everything runs in
 * OnElementPropertyChanged, so these settings are applied again after every property change on the
 * element.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NorvoNia.Xam.XamListView), typeof(NorvoNia.Droid.NativeAndroidListViewRenderer))]
namespace NorvoNia.Droid
{
    public class NativeAndroidListViewRenderer : Xamarin.Forms.Platform.Android.ListViewRenderer
    {
        public NativeAndroidListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Element == null)
            {
                return;
            }

            HorizontalScrollBarEnabled = false;
            VerticalScrollBarEnabled = false;


            // Tag is found by reflection, so element types without such a property skip the menu
            // styling.
            var t = Element.GetType();

            try
            {
                var tagProperty = t.GetProperty("Tag");
                if (tagProperty != null)
                {
                    object value = tagProperty.GetValue(Element);

                    // Only the exact text "Menu" gets the transparent selector and cache color
                    // hint.
                    if ((string) value == "Menu")
                    {
                        ((AbsListView) Control).SetSelector(Android.Resource.Color.Transparent);
                        ((AbsListView) Control).CacheColorHint = Xamarin.Forms.Color.Transparent.ToAndroid();
                    }


                }


                // The first child, when there is one, gets the same scrollbar flags as the
                // renderer.
                if (ChildCount > 0)
                {
                    GetChildAt(0).HorizontalScrollBarEnabled = false;
                    GetChildAt(0).VerticalScrollBarEnabled = false;

                }
            }
            catch (Java.Lang.Exception)
            {
                   
            }


        }
    }
}
