/*
 * Holds a single string Key paired with a string Value.
 */
namespace NorvoNia.Common.Dto
{
    public class Pair
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
