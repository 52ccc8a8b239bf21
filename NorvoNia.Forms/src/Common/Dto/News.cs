/*
 * News item data plus the list envelope the server returns, carrying text, an image with its size,
 * an action with parameters, and a priority.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NorvoNia.Framework;

namespace NorvoNia.Common.Dto
{
    public class NewsDTO
    {
        public string Id { get; set; }
        public string Author { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Image { get; set; }
        public string Action { get; set; }
        public string Params { get; set; }

        public DateTime DateTime { get; set; }

        /// <summary>
        /// Starts as true, so JSON that lacks this field leaves the item visible.
        /// </summary>
        public bool NewsVisible { get; set; } = true;

        public double ImageWidth { get; set; }
        public double ImageHeight { get; set; }
        /// <summary>
        /// Nothing here computes this value; it is 0 unless the JSON or a caller sets it.
        /// </summary>
        public double ImageDynamicHeight { get; set; }

        public int Priority { get; set; }
    }

    public class JsonNewsList
    {
        public List<NewsDTO> news { get; set; }
        public string status { get; set; }
        public string code { get; set; }
        public int count { get; set; }
        public double version { get; set; }
        public double export { get; set; }
    }
}
