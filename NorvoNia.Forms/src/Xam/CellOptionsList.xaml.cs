/*
 * Cell that fills its OptionLine from the bound OptionsListItem whenever the binding context
 * changes. On a tap it first raises ProcessTap for the hosting list, then passes the line's
 * current switch state to the item's Switched handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Xam
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CellOptionsList : NiftyCell
    {
        public CellOptionsList()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            SetupCell();

            base.OnBindingContextChanged();
        }

        public void SetupCell()
        {
            var item = (this).BindingContext as OptionsListItem;
            if (item == null)
                return;
            var visible = true;
            // A null delegate gives null here, so only an explicit false from IsVisible hides the
            // line; values are copied only for visible rows.
            var check = item?.IsVisible?.Invoke();
            if (check.HasValue && !check.Value)
            {
                visible = false;
            }

            if (visible)
            {
                cOptionLine.IsVisible = true;
                cOptionLine.IsSwitch = item.IsSwitch;
                cOptionLine.SwitchValue = item.SwitchValue;
                cOptionLine.ActionDesc = item.ActionDesc;
                cOptionLine.SelectionDesc = item.SelectionDesc;
            }
            else
            {
                cOptionLine.IsVisible = false;
            }
        }
        public event EventHandler ProcessTap;
        private void OnDown_OptionIconsText(object sender, EventArgs e)
        {
            // This is raised before the item check, so listeners hear taps even when no
            // OptionsListItem is bound.
            ProcessTap?.Invoke(this, e);

            var item = (this).BindingContext as OptionsListItem;
            if (item == null)
                return;

            if (item.Switched != null)
                item.Switched(cOptionLine.SwitchValue);
        }
    }
}
