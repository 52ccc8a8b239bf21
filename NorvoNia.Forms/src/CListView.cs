/*
 * A ListView with RecycleElement caching that exposes a Scrolled event, raised whenever outside
 * code calls OnScrolled.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia
{
    public class CListView : ListView
    {
        public CListView() : base(ListViewCachingStrategy.RecycleElement)
        {
        }

        public event EventHandler<ScrolledEventArgs> Scrolled;

        public void OnScrolled(ScrolledEventArgs args)
        {
            Scrolled?.Invoke(this, args);
        }

    }
}
