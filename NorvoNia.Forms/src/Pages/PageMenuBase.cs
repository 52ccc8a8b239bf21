/*
 * Empty subclass of PageEnhancedNav that adds no members or behavior of its own.
 */
using NorvoNia.Controls;
using NorvoNia.Framework;
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Pages
{
	public class PageMenuBase : PageEnhancedNav
	{
	
		public PageMenuBase()
		{
		}
    }
}
