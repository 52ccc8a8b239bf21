/*
 * Holds an Id, red, green and blue channel curves and a RenderScript lookup-table intrinsic for
 * one filter, plus a helper that prints array elements as a comma-separated list.
 */
using System.Text;
using Android.Renderscripts;
using Com.Norvonia.Nativetools.Camera;

namespace NorvoNia.Droid.Camera.Models.Splines
{
    public class FilterSplines
    {
        public string Id { get; set; }
        public ChannelSpline Red { get; set; }
        public ChannelSpline Green { get; set; }
        public ChannelSpline Blue { get; set; }
        public ScriptIntrinsicLUT RendererLUT { get; set; }
    }
    public static class ArrayUtil
    {
        public static string ToString<T>(T[] array, string format = "")
        {
            var builder = new StringBuilder();
            // A format such as ":F2" becomes "{0:F2}", and the last element gets no trailing
            // separator; an empty array yields an empty string.
            var wrappedFormat = "{0" + format + "}";
            for (int i = 0; i < array.Length; i++)
            {
                if (i < array.Length - 1)
                    builder.AppendFormat(wrappedFormat + ", ", array[i]);
                else
                    builder.AppendFormat(wrappedFormat, array[i]);
            }
            return builder.ToString();
        }
    }
}
