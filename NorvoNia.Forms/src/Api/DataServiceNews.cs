/*
 * Supplies news items for a data-service interface and wraps HTTP calls in a generic request
 * helper. GetItemsAsync first awaits a page-posts fetch from the Graph API, then returns a fixed
 * list of sample items sorted by creation time. Each request builds its own HttpClient with
 * CreateClient. CreateClient also overwrites the static retry count that Request then reads, so
 * each request gets the default of two attempts. Request sends GET or POST and deserializes a 200
 * OK body into the requested type. On any failure it reports the exception to Core.Current and
 * waits two seconds before trying again.
 */
using NorvoNia.Facebook;
using NorvoNia.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;


namespace NorvoNia.Api
{

    public class DataServiceNews : IDataService<NewsFromFacebook>
    {
        public HttpClient Client { get; protected set; }


        /// <summary>
        /// Shared by all instances. Every CreateClient call sets it, and Request copies it into a
        /// local counter at the start of each call.
        /// </summary>
        private static int _retries = 0;


        public DataServiceNews()
        {

            Client = CreateClient();

        }

        /// <summary>
        /// The page fetch is awaited before the list is built. A slow or failing request therefore
        /// delays the returned items: up to two attempts, each bounded by the 60-second timeout,
        /// with a two-second pause between them.
        /// </summary>
        public async Task<IEnumerable<NewsFromFacebook>> GetItemsAsync(bool forceRefresh = false)
        {

            await GetfacebookPage();

            var news = new List<NewsFromFacebook>();

            var items = new List<NewsFromFacebook>()
            {

                new NewsFromFacebook {Id = Guid.NewGuid().ToString(),Text = "Baboons are African and Arabian Old World monkeys belonging to the genus Papio, part of the subfamily Cercopithecinae.",ImageUrl = "http://upload.wikimedia.org/wikipedia/commons/thumb/f/fc/Papio_anubis_%28Serengeti%2C_2009%29.jpg/200px-Papio_anubis_%28Serengeti%2C_2009%29.jpg" },
                new NewsFromFacebook {Id = Guid.NewGuid().ToString(),Text = "The capuchin monkeys are New World monkeys of the subfamily Cebinae. Prior to 2011, the subfamily contained only a single genus, Cebus.",ImageUrl = "http://upload.wikimedia.org/wikipedia/commons/thumb/4/40/Capuchin_Costa_Rica.jpg/200px-Capuchin_Costa_Rica.jpg" },
                new NewsFromFacebook {Id = Guid.NewGuid().ToString(),Text = "The blue monkey or diademed monkey is a species of Old World monkey native to Central and East Africa, ranging from the upper Congo River basin east to the East African Rift and south to northern Angola and Zambia",ImageUrl = "http://upload.wikimedia.org/wikipedia/commons/thumb/8/83/BlueMonkey.jpg/220px-BlueMonkey.jpg" },
                new NewsFromFacebook {Id = Guid.NewGuid().ToString(),Text = "The squirrel monkeys are the New World monkeys of the genus Saimiri. They are the only genus in the subfamily Saimirinae. The name of the genus Saimiri is of Tupi origin, and was also used as an English name by early researchers.",ImageUrl = "http://upload.wikimedia.org/wikipedia/commons/thumb/2/20/Saimiri_sciureus-1_Luc_Viatour.jpg/220px-Saimiri_sciureus-1_Luc_Viatour.jpg" },
                new NewsFromFacebook {Id = Guid.NewGuid().ToString(),Text = "The golden lion tamarin also known as the golden marmoset, is a small New World monkey of the family Callitrichidae.",ImageUrl = "http://upload.wikimedia.org/wikipedia/commons/thumb/8/87/Golden_lion_tamarin_portrait3.jpg/220px-Golden_lion_tamarin_portrait3.jpg" },
                new NewsFromFacebook {Id = Guid.NewGuid().ToString(),Text = "Howler monkeys are among the largest of the New World monkeys. Fifteen species are currently recognised. Previously classified in the family Cebidae, they are now placed in the family Atelidae.",ImageUrl = "http://upload.wikimedia.org/wikipedia/commons/thumb/0/0d/Alouatta_guariba.jpg/200px-Alouatta_guariba.jpg" }
            };

            foreach (var mynews in items)
            {

                news.Add(mynews);
            }


            // OrderByDescending is a stable sort, so items with equal CreatedTime keep their list
            // order.
            return await Task.FromResult(news.OrderByDescending(x => x.CreatedTime));

        }

        public async Task<FacebookPage> GetfacebookPage()
        {

            var appId = "YOUR_APP_ID";

            var appSecret = "YOUR_APP_SECRET";

            // The token is a fixed prefix followed by the app id and secret, joined with vertical
            // bars. It is sent in the query string.
            var accessToken = "AA|" + appId + "|" + appSecret;

            var uri = $"https://graph.facebook.com/norvonia/posts?access_token={accessToken}";

            // Going through Request means failures are reported and retried. After the last failed
            // attempt the result is null, since the default of a class type is null.
            var page = await Request<FacebookPage>(HttpMethod.Get, uri, null);


            return page;

        }

        /// <summary>
        /// Sets the shared _retries before building the client, so every call changes the attempt
        /// count for later Request calls. The handler decompresses gzip bodies automatically.
        /// </summary>
        protected static HttpClient CreateClient(double timeout = 60.0, int retries = 2, bool withCompression = true)
        {
            _retries = retries;
            var handler = new HttpClientHandler {AutomaticDecompression = DecompressionMethods.GZip};

            var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(timeout), DefaultRequestHeaders = { { "User-Agent", "NorvoNia" } } };

            if (withCompression)
            {
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            }

            return client;
        }


        protected string Lang
        {
            get
            {
                return Settings.Current.SelectedLang.ToLower();
            }
        }

        protected async Task<TResult> Request<TResult>(
            HttpMethod method,
            string url,
            object fromBody,
            params KeyValuePair<string, string>[] headers) where TResult : new()
        {
            Exception exception = null;
            var ret = default(TResult);

            await Task.Delay(10);

            // A fresh client per call keeps the extra headers below off the instance Client. It
            // also resets _retries to the default of 2.
            using var myClient = CreateClient();
            foreach (var header in headers)
            {
                // Headers with null or empty values are skipped. Any other header replaces an
                // existing default of the same name, for example User-Agent.
                if (!String.IsNullOrEmpty(header.Value))
                {
                    myClient.DefaultRequestHeaders.Remove(header.Key);
                    myClient.DefaultRequestHeaders.Add(header.Key, header.Value);
                }
            }

            // Trace with the default of 2. Attempt one fails and is reported, the counter drops to
            // 1, and a two-second wait follows. Attempt two fails and is reported, the counter
            // drops to 0 with no wait, the loop ends and default(TResult) is returned.
            var retries = _retries;

                while (retries > 0)
                {
                    try
                    {
                        var rUrl = new Uri(url);
                        var pathQuery = Uri.EscapeDataString(rUrl.Query);
                        var uri = Uri.EscapeUriString(url);
                        var endUri = rUrl.Scheme + rUrl.Authority + rUrl.LocalPath + pathQuery;

                        var response = default(HttpResponseMessage);

                        var content = default(String);

                        // A null body sends the POST with no content; otherwise the object is sent
                        // as UTF-8 JSON.
                        if (method == HttpMethod.Post)
                        {
                            StringContent myContent = null;

                            if (fromBody != null)
                            {

                                var json = JsonConvert.SerializeObject(fromBody);

                                myContent = new StringContent(json, Encoding.UTF8, "application/json");
                            }

                            response = await myClient.PostAsync(rUrl, myContent);

                            content = response.Content.ReadAsStringAsync().Result;
                        }
                        else if (method == HttpMethod.Get)
                        {
                            response = await myClient.GetAsync(rUrl);

                            content = await response.Content.ReadAsStringAsync();
                        }
                        else
                        {
                            // Methods other than GET and POST throw inside the try. They are
                            // reported and retried like network errors, and every attempt fails
                            // the same way.
                            throw new ApiException(string.Format("Unsupported method {0}", method), method, url, HttpStatusCode.OK);
                        }

                        response.Dispose();


                        // Asking for ApiResponse returns the raw status, body, url and method
                        // after the first attempt, whatever the status code. It skips
                        // deserialization and retries.
                        if (typeof(TResult) == typeof(ApiResponse))
                        {
                            return (TResult)(object)new ApiResponse
                            {
                                StatusCode = response.StatusCode,
                                Content = content,
                                Url = url,
                                Method = method
                            };
                        }

                        // Only exactly 200 counts as success. Other codes, including 201 or 204,
                        // throw and use up an attempt.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            ret = JsonConvert.DeserializeObject<TResult>(content);
                            // Setting the counter to 0 makes the decrement below reach -1, so the
                            // loop ends without the two-second wait.
                            retries = 0;
                            exception = null;
                        }
                        else
                        {
                            throw new ApiException("Status code doesn't indicate success", method, url, response.StatusCode);
                        }
                    }
                    catch (Exception e)
                    {
                        exception = e;
                    }

                    if (exception != null)
                        await Core.Current.ProcessApiException(exception);

                    // Cleared so that each pass reports only the error from its own attempt.
                    exception = null;

                    if (--retries > 0)
                    {
                        await Task.Delay(2 * 1000);
                    }

                }
            

            return ret;
        }


    }
}
