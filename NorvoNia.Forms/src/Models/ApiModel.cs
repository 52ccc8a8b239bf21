/*
 * Base classes for models that fetch data over HTTP: a lazily created instance per model type with
 * a load-once guard, and a helper that sends GET or POST requests and parses the JSON reply.
 * _DataCheckLoaded and _DataCheckLoadedAsync defer to _DataLoad, which raises _DataLoading, awaits
 * the overridable LoadModelData, stores the result and invokes the callback, while concurrent
 * callers poll until that first load ends. Request takes its attempt count from a static field
 * that CreateClient writes and all ApiModel instances share. It passes every failure to
 * Core.Current.ProcessApiException before pausing and trying again.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections.Generic;
using NorvoNia.Specials;
using Xamarin.Forms;

namespace NorvoNia.Models
{
    public class InstancedApiBaseModel<T> : ApiModel where T : new()
    {
        /// <summary>
        /// Each closed generic type, such as InstancedApiBaseModel&lt;Foo&gt;, has its own _self,
        /// created on the first read of Instance.
        /// </summary>
        static T _self = default(T);

        public static T Instance
        {
            get
            {
                if (_self == null)
                    _self = new T();
                return _self;
            }
        }


        /// <summary>
        /// Raw outcome of the last load; _DataLoaded combines it with OnDataLoadedCheck.
        /// </summary>
        private bool __DataLoaded = false;
        /// <summary>
        /// Returns true only when data is already loaded. Otherwise it may start _DataLoad without
        /// awaiting it and returns false at once, so the outcome arrives through the callback; with
        /// mayLoad false nothing is started.
        /// </summary>
        public bool _DataCheckLoaded(Action<bool, object[]> callback, bool mayLoad = true, params object[] parameters)
        {
            if (!_DataLoaded)
            {
                if (mayLoad)
                    _DataLoad(callback, parameters);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike _DataCheckLoaded, this awaits the load and returns its result, passing null
        /// parameters.
        /// </summary>
        public async Task<bool> _DataCheckLoadedAsync(Action<bool, object[]> callback)
        {
            if (!_DataLoaded)
                return await _DataLoad(callback, null);

            return _DataLoaded;
        }

        /// <summary>
        /// Subclasses can return false to mark a finished load as stale, which makes _DataLoaded
        /// false so the next check loads again.
        /// </summary>
        protected virtual bool OnDataLoadedCheck()
        {
            return true;
        }

        public bool _DataLoading { get; set; }
        public bool _DataLoaded
        {
            get { return OnDataLoadedCheck() && __DataLoaded; }
            protected set { __DataLoaded = value; }
        }

        /// <summary>
        /// A caller arriving while a load runs does not start another; it polls every 100 ms until
        /// _DataLoading clears, then reports the first load's outcome along with its own
        /// parameters.
        /// </summary>
        public async Task<bool> _DataLoad(Action<bool, object[]> callback = null, params object[] parameters)
        {
            if (_DataLoading)
            {
                while (_DataLoading)
                {
                    await Task.Delay(100);
                }

                callback?.Invoke(_DataLoaded, parameters);

                return _DataLoaded;
            } 


            // Set before the await so that callers arriving during LoadModelData take the waiting
            // branch above.
            _DataLoading = true;

            var ret = await LoadModelData(parameters);

            // The result is stored before _DataLoading is cleared, so waiters leaving the poll
            // loop read the final value.
            _DataLoaded = ret;
            _DataLoading = false;

            callback?.Invoke(ret, parameters);
            return ret;
        }

        /// <summary>
        /// The default reports failure; subclasses override it to fetch their data and return true
        /// on success.
        /// </summary>
        protected virtual async Task<bool> LoadModelData(params object[] parameters)
        {
            await Task.CompletedTask;
            return false;
        }
    }

    public class ApiModel : NiftyBaseModel
    {
        /// <summary>
        /// Yields "Bearer " plus the stored id_token when the app properties hold one, and an empty
        /// string when they don't or reading them throws.
        /// </summary>
        protected string BearerToken
        {
            get
            {
                var ret = "";

                try
                {
                    if (Application.Current.Properties.ContainsKey("id_token"))
                        ret += "Bearer " + (string)Application.Current.Properties["id_token"];
                }
                catch (Exception)
                {
                }


                return ret;
            }
        }
        protected string Lang => Settings.Current.SelectedLang.ToLower();
        protected string TenantKey => "main";

        /// <summary>
        /// Shared by every ApiModel: each CreateClient call overwrites it, and Request uses it as
        /// its attempt count.
        /// </summary>
        private static int _retries;

        /// <summary>
        /// Builds a new handler and client on every call, with the handler decompressing gzip
        /// replies, and resets the shared retry count.
        /// </summary>
        protected static HttpClient CreateClient(double timeout = 60, int retries = 2, bool withCompression = true)
        {
            _retries = retries;
            HttpClientHandler ch = new HttpClientHandler();
            ch.AutomaticDecompression = System.Net.DecompressionMethods.GZip;

            var client = new HttpClient(ch) { Timeout = TimeSpan.FromSeconds(timeout), DefaultRequestHeaders = { { "User-Agent", "NorvoNia" } } };
            if (withCompression)
            {
                client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));
                client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("deflate"));
            }

            return client;
        }

        /// <summary>
        /// Returns the parsed reply, or default(TResult) when every attempt fails. With the default
        /// retries of 2, a failing request runs twice with one 2-second pause: retries goes from 2
        /// to 1, a pause follows, then 1 to 0 and the loop ends.
        /// </summary>
        protected async Task<TResult> Request<TResult>(HttpMethod method, string url, object fromBody, params KeyValuePair<string, string>[] headers) where TResult : new()
        {
            TResult ret = default;

            await Task.Delay(10);

            using var myClient = CreateClient();
            foreach (var header in headers)
            {
                // Headers with empty values are skipped; others replace any default header of the
                // same name.
                if (!string.IsNullOrEmpty(header.Value))
                {
                    myClient.DefaultRequestHeaders.Remove(header.Key);
                    myClient.DefaultRequestHeaders.Add(header.Key, header.Value);
                }
            }
            var retries = _retries;
            while (retries > 0)
            {
                try
                {
                    Uri uri = new Uri(url);
                    string escapedQuery = Uri.EscapeDataString(uri.Query);
                    var qry = Uri.EscapeUriString(url);
                    var enccc = uri.Scheme + uri.Authority + uri.LocalPath + escapedQuery;
                    HttpResponseMessage response;
                    string content;
                    if (method == HttpMethod.Post)
                    {
                        StringContent body = null;
                        // A POST with null fromBody is sent without a body.
                        if (fromBody != null)
                            body = new System.Net.Http.StringContent(JsonConvert.SerializeObject(fromBody), Encoding.UTF8, "application/json");

                        response = await myClient.PostAsync(uri, body);
                        content = response.Content.ReadAsStringAsync().Result;
                    }

                    else if (method == HttpMethod.Get)
                    {
                        response = await myClient.GetAsync(uri);
                        content = await response.Content.ReadAsStringAsync();
                    }
                    else
                        throw new ApiException($"Unsupported method {method}", method, url, HttpStatusCode.OK);

                    // For ApiResponse the raw status, body, URL and method come back after the
                    // first attempt whatever the status code, with no parsing and no retry.
                    if (typeof(TResult) == typeof(ApiResponse))
                    {
                        return (TResult) (object) new ApiResponse()
                        {
                            StatusCode = response.StatusCode,
                            Content = content,
                            Url = url,
                            Method = method
                        };
                    }

                    // Only 200 counts as success. Setting retries to 0 ends the loop after the
                    // decrement below, while any other status throws and is caught and retried.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        ret = JsonConvert.DeserializeObject<TResult>(content);
                        retries = 0;
                    }
                    else
                    {
                        throw new ApiException("Status code doesn't indicate success", method, url, response.StatusCode);
                    }

                }
                catch (Exception e)
                {
                    // Every exception, including a non-OK status or an unsupported method, is
                    // reported here and then retried while attempts remain.
                    await Core.Current.ProcessApiException(e);
                }

                retries--;
                if (retries > 0)
                    await Task.Delay(2 * 1000);
            }
            return ret;
        }
    }

}
