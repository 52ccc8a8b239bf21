// Stand-ins for FFImageLoading.Work.ITransformation and ImageInformation, FFImageLoading.Forms.LoadingPriority
// and FFImageLoading.Cache.CacheType
// (package Xamarin.FFImageLoading, not served here).
using System;

namespace FFImageLoading.Work
{
    /// <summary>A change made to a loaded image before it is shown.</summary>
    public interface ITransformation
    {
    }

    public class ImageInformation
    {
        public int OriginalWidth { get; internal set; }

        public int OriginalHeight { get; internal set; }
    }
}

namespace FFImageLoading.Forms
{
    public enum LoadingPriority
    {
        Lowest = -2,
        Low = -1,
        Normal = 0,
        High = 1,
        Highest = 2
    }

    /// <summary>Reads a LoadingPriority from XAML, by name or as a number.</summary>
    public class LoadingPriorityConverter : Xamarin.Forms.TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return (LoadingPriority)Enum.Parse(typeof(LoadingPriority), value, true);
        }
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        All
    }
}
