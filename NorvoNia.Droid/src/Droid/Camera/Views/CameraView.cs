/*
 * Exposes CameraLayout under the CameraView type name by passing every constructor straight to the
 * base. It also defines an event argument that carries one float scale value.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using NorvoNia.Droid.Camera.Rendered;
namespace NorvoNia.Droid.Camera.Views
{
    public class CameraView : CameraLayout
    {

        /// <summary>
        /// The Xamarin runtime calls this constructor to wrap a Java instance that already exists,
        /// so it must stay even though nothing here calls it.
        /// </summary>
        protected CameraView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CameraView(Context context, int createRandom) : base(context, createRandom)
        {
        }

        public CameraView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CameraView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public CameraView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }
    }
    public class EventArgsScale : EventArgs
    {
        public float Scale { get; set; }
    }
}
