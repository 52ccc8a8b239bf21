/*
 * Carries the tab index that goes with a selected-tab change event.
 */
using System;
namespace NorvoNia.Xam
{
    public class SelectedTabIndexEventArgs : EventArgs {

        public int SelectedTabIndex { get;set;}
    }
}
