/*
 * A plain pair of a title and a numeric value, set by constructor or through the setters.
 */
namespace NorvoNia.Models
{
    public class DigitalItem
    {
        public DigitalItem(string title, double value)
        {
            Title = title;
            Value = value;
        }

        public DigitalItem()
        {
        }
        public string Title { get; set; }
        public double Value { get; set; }
    }
}
