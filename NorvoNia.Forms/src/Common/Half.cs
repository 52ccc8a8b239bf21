/*
 * Declares an internal, empty class with no members.
 */
namespace NorvoNia.Common
{
    class Half
    {
    }
}
