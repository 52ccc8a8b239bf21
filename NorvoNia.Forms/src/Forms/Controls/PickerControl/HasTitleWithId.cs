/*
 * A plain IHasTitleWithId holder that pairs a string Id with a Title, set through the two-argument
 * constructor or the properties.
 */
using NorvoNia.Framework.Abstractions;

namespace NorvoNia.Forms.Controls.PickerControl
{
    public class HasTitleWithId : IHasTitleWithId
    {
        public HasTitleWithId()
        {
        }
        
        public HasTitleWithId(string id, string title)
        {
            Id = id;
            Title = title;
        }
        
        public string Title { get; set; }
        public string Id { get; set; }
    }
}
