/*
 * Product catalog shapes: categories that point to a parent through ParentId, each with full and
 * mini images and their sizes; catalog elements built on BaseMobileDto; and the category list
 * envelope.
 */
using System.Collections.Generic;
using NorvoNia.Common;

namespace NorvoNia.Common.Dto
{
    public class ProdCatDTO
    {
        public string Id { get; set; }
        public string ParentId { get; set; }

        public string Name { get; set; }
        public string Desc { get; set; }
        public string ImageUrl { get; set; }

        public double ImageWidth { get; set; }
        public double ImageHeight { get; set; }

        public int Priority { get; set; }

        public string MiniImageUrl { get; set; }
        public double MiniImageWidth { get; set; }
        public double MiniImageHeight { get; set; }

        public double DynamicWidth { get; set; }
        public double DynamicHeight { get; set; }

        /// <summary>
        /// Set by the sender; this code does not derive it from ParentId links.
        /// </summary>
        public bool HasSubCats { get; set; }
    }

    /// <summary>
    /// Inherits Id, Name and Description, and the static GetThumbnailUrl, from BaseMobileDto.
    /// </summary>
    public class ProdElemDTO : BaseMobileDto
    {
        public string ImageId { get; set; }
        public string Params { get; set; }
        public int Priority { get; set; }
    }

    public class JsonProductCategory
    {
        public List<ProdCatDTO> categories { get; set; }
        public string status { get; set; }
        public int count { get; set; }
        public double export { get; set; }
    }
}
