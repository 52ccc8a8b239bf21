/*
 * Contract for objects with a read-write Selected flag, described as multi-choice.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface ICanBeSelected
    {
        /// <summary>
        /// MultiChoice
        /// </summary>
        bool Selected { get; set; }
    }
}
