/*
 * A category entry. ParentId links a sub-category to its parent and HasSubCats flags parents, and
 * both are set by the sender rather than derived here.
 */
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.Required
{
    public class MainCategoryDto : BaseFrameworkDto
    {
        public string Title { get; set; }

        public string Desc { get; set; }

        public string ParentId { get; set; }

        public int Priority { get; set; }

        public string ImageId { get; set; }

        public string ImageColor { get; set; }

        public bool HasSubCats { get; set; }
    }
}
