/*
 * Base fields shared by mobile DTOs, plus two helpers that build a tenant's thumbnail URL from an
 * image file name and a size suffix.
 */
using System.IO;

namespace NorvoNia.Common.Dto
{
    public class BaseMobileDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public static string GetThumbnailUrl(string imageId, string sizeType, string tenantKey = "main")
        {
            if (string.IsNullOrEmpty(imageId))
                return null;

            var folder = "https://files.example/photocalc" + string.Format("/Files/{0}/Thumbs", tenantKey) + "/Export/";
            var ext = Path.GetExtension(imageId);
            // For imageId photo.jpg and sizeType small this yields photo-small.jpg under
            // /Files/{tenantKey}/Thumbs/Export/; a name with no extension gets only the suffix.
            var filename = Path.GetFileNameWithoutExtension(imageId) + "-" + sizeType + ext;
            return folder + filename;
        }
    }

    public static class DtoExtensions
    {
        /// <summary>
        /// Extension form of GetThumbnailUrl with the same output; both return null for a null or
        /// empty imageId.
        /// </summary>
        public static string GetThumbnailForDTO(this string imageId, string sizeType, string tenantKey)
        {
            if (string.IsNullOrEmpty(imageId))
                return null;

            var folder = "https://files.example/photocalc" + string.Format("/Files/{0}/Thumbs", tenantKey) + "/Export/";
            var ext = Path.GetExtension(imageId);
            var filename = Path.GetFileNameWithoutExtension(imageId) + "-" + sizeType + ext;
            return folder + filename;
        }
    }
}
