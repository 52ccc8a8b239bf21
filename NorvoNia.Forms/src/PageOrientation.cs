/*
 * Horizontal or vertical page orientation; zero, the default value, is Horizontal.
 */
namespace NorvoNia
{
    public enum PageOrientation
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
