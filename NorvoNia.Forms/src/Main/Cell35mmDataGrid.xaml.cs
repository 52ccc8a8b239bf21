/*
 * Forwards a tap on the grid to the ItemTapped event so that subscribers receive the cell's
 * BindingContext, the bound item, instead of the control itself.
 */
using System;
using NorvoNia.Framework;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Frame = Xamarin.Forms.Frame;

namespace NorvoNia.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Cell35mmDataGrid : GesturesFrame
    {
        public event EventHandler<XamTapEventArgs> ItemTapped;

        public void CallItemTapped(object item, XamTapEventArgs e)
        {
            ItemTapped?.Invoke(item, e);
        }

        public Cell35mmDataGrid()
        {
            InitializeComponent();
        }


        void Grid_OnTapped(object sender, XamTapEventArgs e)
        {
            // The sender passed on is the current BindingContext, so it is null if no item is
            // bound.
            CallItemTapped(BindingContext, e);
        }
    }
}
