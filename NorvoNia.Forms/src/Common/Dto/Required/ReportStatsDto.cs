/*
 * Defines ContentType and a stats report that names content by Keys, an optional sub item, the
 * content type and an integer action code.
 */
namespace NorvoNia.Common.Dto.Required
{
    public enum ContentType
    {
        /// <summary>
        /// Zero is the value an unset Type takes, so a missing type reads as Undefined.
        /// </summary>
        Undefined = 0,
        Post = 1,
        User = 2,
        StaticContent = 3
    }
    public class ReportStatsDto
    {
        public string Keys { get; set; }

        /// <summary>
        /// Sub content key, may be defined if there is any sub item associated with item (eg stats about contact from user)
        /// </summary>
        public string Sub { get; set; }

        /// <summary>
        /// Type of content  such as <see cref="ContentType"/>
        /// </summary>
        public ContentType Type { get; set; }

        /// <summary>
        /// Semantics dependent on the content provider, should be meaningful
        /// </summary>
        public int Action { get; set; }
    }
}
