/*
 * A ScrollView subclass that adds ScrolledToBottom as a plain get/set property, so assigning it
 * replaces any earlier handler instead of adding to it.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam.DataStack
{
    public class NiftyScroll : ScrollView
    {
        public NiftyScroll()
        {
        }

        /// <summary>
        /// Gets or sets the scrolled to bottom.
        /// </summary>
        /// <value>The scrolled to bottom.</value>
        public EventHandler ScrolledToBottom
        {
            get;
            set;
        }
    }
}
