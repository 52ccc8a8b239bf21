/*
 * Declares an empty class whose constructor takes no arguments and sets nothing.
 */
namespace NorvoNia
{
	public class PopupMenu
	{
		public PopupMenu()
		{
		}
	}
}
