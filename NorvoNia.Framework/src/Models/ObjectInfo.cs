/*
 * Plain model that holds an Id, a Title and a Description as strings.
 */
namespace NorvoNia.Framework.Models
{
    public class ObjectInfo
    {
        public string Id { get; set; }
        
        public string Title { get; set; }
        
        public string Description { get; set; }
    }
}
