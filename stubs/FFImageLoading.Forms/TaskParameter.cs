// Stand-in for FFImageLoading.Work.TaskParameter (package Xamarin.FFImageLoading, not served here):
// the load that ImageService.LoadUrl(...).Preload().RunAsync() runs.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        readonly ImageService service;
        readonly string url;
        readonly TimeSpan? cacheDuration;

        internal TaskParameter(ImageService service, string url, TimeSpan? cacheDuration)
        {
            this.service = service;
            this.url = url;
            this.cacheDuration = cacheDuration;
        }

        /// <summary>Loads into the cache only, without a view to show it in (the only load run here).</summary>
        public TaskParameter Preload()
        {
            return this;
        }

        public Task RunAsync()
        {
            return service.GetUrlAsync(url, cacheDuration, 0, 0, CancellationToken.None);
        }
    }
}
