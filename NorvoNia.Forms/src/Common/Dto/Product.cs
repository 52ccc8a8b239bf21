/*
 * Product records and the envelope that holds them, with name and text fields, price, volume with
 * units, search keywords, a new flag, a link and image dimensions.
 */
using System.Collections.Generic;
using NorvoNia.Common.Dto.Required;
using static NorvoNia.Specials.Functions;

namespace NorvoNia.Common.Dto
{
    public class JsonProductList
    {
        public List<ProductDTO> products { get; set; }
        public string status { get; set; }
        public int count { get; set; }
        public double export { get; set; }
    }

    public class ProductDTO
    {
        public string Id { get; set; }
        public string Category { get; set; }

        public string Name { get; set; }
        public string NameInt { get; set; }
        public string Desc { get; set; }
        public string Like { get; set; }
        public string Tip { get; set; }

        /// <summary>
        /// Price is decimal, so base-ten amounts such as 9.99 stay exact; Volume is a double stored
        /// beside a separate Units text.
        /// </summary>
        public decimal Price { get; set; }
        public double Volume { get; set; }
        public string Units { get; set; }

        public string Code { get; set; }
        public string Keywords { get; set; }
        public string Contains { get; set; }

        public bool New { get; set; }

        public int Priority { get; set; }

        public string Link { get; set; }

        public string ImageUrl { get; set; }
        public double ImageWidth { get; set; }
        public double ImageHeight { get; set; }

        /// <summary>
        /// DynamicWidth and DynamicHeight are not computed here and default to 0.
        /// </summary>
        public double DynamicWidth { get; set; }
        public double DynamicHeight { get; set; }
    }
}
