using System;

namespace NorvoNia.Facebook
{
    /// <summary>
    /// One news post of the company page
    /// </summary>
    public class NewsFromFacebook
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public string ImageUrl { get; set; }

        public DateTime CreatedTime { get; set; }
    }
}
