// Stand-in for FFImageLoading.ImageService (package Xamarin.FFImageLoading, not served here): fetches
// images (web, embedded resource "resource://Name", file, stream) and keeps downloads in a cache.
// One in-memory cache stands for both the memory and the disk cache of the real library.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading
{
    public class ImageService
    {
        static readonly TimeSpan DefaultCacheDuration = TimeSpan.FromDays(30);
        static readonly HttpClient http = new HttpClient();

        readonly ConcurrentDictionary<string, (byte[] Data, DateTime Expires)> cache =
            new ConcurrentDictionary<string, (byte[] Data, DateTime Expires)>();

        public static ImageService Instance { get; } = new ImageService();

        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null)
        {
            return new TaskParameter(this, url, cacheDuration);
        }

        public Task InvalidateCacheAsync(CacheType cacheType)
        {
            // The whole cache is cleared whatever cacheType says; with All, the only value here,
            // the library also empties both its memory and disk caches.
            cache.Clear();
            return Task.CompletedTask;
        }

        /// <summary>The bytes of a web image, from the cache while it is valid, else downloaded (with retries) and cached.</summary>
        internal async Task<byte[]> GetUrlAsync(string url, TimeSpan? cacheDuration, int retryCount, int retryDelay, CancellationToken token)
        {
            if (cache.TryGetValue(url, out var hit) && hit.Expires > DateTime.UtcNow)
                return hit.Data;
            if (url.StartsWith("resource://", StringComparison.OrdinalIgnoreCase))
                return ReadResource(url.Substring("resource://".Length));

            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (var response = await http.GetAsync(url, token).ConfigureAwait(false))
                    {
                        response.EnsureSuccessStatusCode();
                        var data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        cache[url] = (data, DateTime.UtcNow + (cacheDuration ?? DefaultCacheDuration));
                        return data;
                    }
                }
                catch (Exception) when (attempt < retryCount && !token.IsCancellationRequested)
                {
                    await Task.Delay(Math.Max(0, retryDelay), token).ConfigureAwait(false);
                }
            }
        }

        /// <summary>The bytes of any image source that CachedImage is given.</summary>
        internal async Task<byte[]> GetAsync(ImageSource source, int retryCount, int retryDelay, CancellationToken token)
        {
            switch (source)
            {
                case UriImageSource uri:
                    var url = uri.Uri.OriginalString;
                    return await GetUrlAsync(url, null, retryCount, retryDelay, token).ConfigureAwait(false);
                case FileImageSource file:
                    var path = File.Exists(file.File) ? file.File : Path.Combine(AppContext.BaseDirectory, file.File);
                    return File.ReadAllBytes(path);
                case IStreamImageSource stream:
                    using (var s = await stream.GetStreamAsync(token).ConfigureAwait(false))
                    using (var copy = new MemoryStream())
                    {
                        if (s == null)
                            throw new InvalidOperationException("The image stream is empty.");
                        await s.CopyToAsync(copy).ConfigureAwait(false);
                        return copy.ToArray();
                    }
                default:
                    throw new NotSupportedException("Image source not supported: " + source.GetType().Name);
            }
        }

        static byte[] ReadResource(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                using (var s = assembly.GetManifestResourceStream(name))
                {
                    if (s == null)
                        continue;
                    using (var copy = new MemoryStream())
                    {
                        s.CopyTo(copy);
                        return copy.ToArray();
                    }
                }
            }
            throw new FileNotFoundException("No embedded resource named " + name, name);
        }
    }
}
