using System;
using System.Net;
using System.Net.Http;

namespace NorvoNia
{
    /// <summary>
    /// Response on invalid http responses from the client
    /// Defines a <see cref="Exception" />
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException" /> class.
        /// </summary>
        public ApiException(string message) : base(message)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException" /> class.
        /// </summary>
        /// <param name="message">The message<see cref="string" />.</param>
        /// <param name="method">The method<see cref="HttpMethod" />.</param>
        /// <param name="url">The url<see cref="string" />.</param>
        /// <param name="statusCode">The statusCode<see cref="HttpStatusCode" />.</param>
        public ApiException(string message, HttpMethod method, string url, HttpStatusCode statusCode) : base(message)
        {
            Method = method;
            Url = url;
            StatusCode = statusCode;
        }

        /// <summary>
        /// Gets or sets the StatusCode
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the Url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the Method
        /// Uses a HTTP method.
        /// </summary>
        public HttpMethod Method { get; set; }
    }
}
