using System.Net;
using System.Net.Http;

namespace NorvoNia
{
    /// <summary>
    /// This class contains all important information about the result of a call against a webservice.
    /// </summary>
    public class ApiResponse
    {
        /// <summary>
        /// Gets or sets the StatusCode
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the Url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        /// <value>The response.</value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the Method
        /// </summary>
        public HttpMethod Method { get; set; }
    }
}
