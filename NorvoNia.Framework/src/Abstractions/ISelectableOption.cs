/*
 * An option with a title and id that can also be marked selected.
 */
namespace NorvoNia.Framework.Abstractions
{
    public interface ISelectableOption : IHasTitleWithId
    {
        /// <summary>
        /// MultiChoice
        /// </summary>
        bool Selected { get; set; }
    }
}
