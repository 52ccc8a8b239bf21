/*
 * Stands in for the layout-parameter helpers of the TwinTechs.Droid.Extensions library, which is
 * not in the repo: written from their callers in NiftyTabbedPageRenderer. Each returns the view's
 * own layout parameters, so setting a margin or weight on the result changes the view.
 */
using Android.Views;
using Android.Widget;

namespace TwinTechs.Droid.Extensions
{
    public static class ViewExtensions
    {
        public static ViewGroup.MarginLayoutParams GetMargins(this View view)
        {
            return (ViewGroup.MarginLayoutParams)view.LayoutParameters;
        }

        public static LinearLayout.LayoutParams GeLayoutParams(this View view)
        {
            return (LinearLayout.LayoutParams)view.LayoutParameters;
        }
    }
}
