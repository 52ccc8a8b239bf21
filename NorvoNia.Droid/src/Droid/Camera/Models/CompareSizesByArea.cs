/*
 * Java comparator that orders camera Size values by their pixel area.
 */
using Android.Util;
using Java.Lang;
using Java.Util;

namespace NorvoNia.Droid.Camera.Models
{
    public class CompareSizesByArea : Java.Lang.Object,IComparator
    {
        public int Compare(Java.Lang.Object lhs, Java.Lang.Object rhs)
        {
            Size lsize = (Size)lhs;
            Size rsize = (Size)rhs;


            // Long math avoids int overflow; signum yields -1, 0 or 1.
            return Long.Signum((long)lsize.Width * lsize.Height -
                               (long)rsize.Width * rsize.Height);
        }
    }
}
