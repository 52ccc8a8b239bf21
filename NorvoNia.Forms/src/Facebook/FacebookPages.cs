/*
 * Describes the JSON returned for a page's posts and for a post's attachments, so Newtonsoft can
 * map snake_case keys such as created_time onto these properties. FacebookPage holds the array of
 * posts plus the paging cursors. The attachment types nest media images and link targets.
 */
using System;

using NorvoNia.Interfaces;
using Newtonsoft.Json;

namespace NorvoNia.Facebook
{
    using System;

    using Newtonsoft.Json;

    public class FacebookPage
    {
        [JsonProperty("data")]
        public Datum[] Data { get; set; }

        [JsonProperty("paging")]
        public Paging Paging { get; set; }
    }

    public class Datum
    {
        /// <summary>
        /// Kept as the raw string from the JSON; no date parsing happens here.
        /// </summary>
        [JsonProperty("created_time")]
        public string CreatedTime { get; set; }

        /// <summary>
        /// With Ignore, a JSON null leaves Message unset, and a null Message is left out when
        /// serializing.
        /// </summary>
        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        [JsonProperty("story", NullValueHandling = NullValueHandling.Ignore)]
        public string Story { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class Paging
    {
        [JsonProperty("cursors")]
        public Cursors Cursors { get; set; }
    }

    public class Cursors
    {
        /// <summary>
        /// Opaque cursor strings from the response, one for moving backward and one for moving
        /// forward through results.
        /// </summary>
        [JsonProperty("before")]
        public string Before { get; set; }

        [JsonProperty("after")]
        public string After { get; set; }
    }
}

namespace NorvoNia.Facebook
{
    using System;

    using Newtonsoft.Json;

    public class FacebookPageAttachments
    {
        [JsonProperty("attachments")]
        public Attachments Attachments { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class Attachments
    {
        [JsonProperty("data")]
        public AttachmentsDatum[] Data { get; set; }
    }

    public class Subattachments
    {
        [JsonProperty("data")]
        public SubattachmentsDatum[] Data { get; set; }
    }

    public class Media
    {
        [JsonProperty("image")]
        public Image Image { get; set; }
    }

    public class AttachmentsDatum
    {
        [JsonProperty("media")]
        public Media Media { get; set; }

        [JsonProperty("target")]
        public Target Target { get; set; }

        [JsonProperty("subattachments")]
        public Subattachments Subattachments { get; set; }
    }

    public class SubattachmentsDatum
    {
        [JsonProperty("media")]
        public Media Media { get; set; }

        [JsonProperty("target")]
        public Target Target { get; set; }
    }

    public class Image
    {
        [JsonProperty("height")]
        public long Height { get; set; }

        /// <summary>
        /// Newtonsoft converts the src string to a Uri. Height and width are read as 64-bit
        /// integers.
        /// </summary>
        [JsonProperty("src")]
        public Uri Src { get; set; }

        [JsonProperty("width")]
        public long Width { get; set; }
    }

    public class Target
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("url")]
        public Uri Url { get; set; }
    }
}
