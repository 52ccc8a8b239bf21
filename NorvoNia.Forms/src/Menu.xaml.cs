/*
 * A slide-out menu page plus a small table of page transitions. The constructor sets a white
 * background, applies the wallpaper fade option and loads the logo from an embedded resource.
 * InitMenu binds a list of MenuPageItem to listView and selects the first one, and the selection
 * handler then keeps one id flagged as selected. Taps on a cell go on to listView, and press-down
 * and press-up swap the cell's background for the highlight colour and back. TransitionsFor starts
 * with one entry, for Webpage, marked needed and once.
 */
namespace NorvoNia
{
    using NorvoNia.Pages;
    using NorvoNia.Touch;
    using NorvoNia.UI;
    using NorvoNia.Xam;
    using FFImageLoading.Forms;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.PlatformConfiguration.WindowsSpecific;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPageX : PageMenuBase
    {
        /// <summary>
        /// InitMenu replaces this list, and OnMenuItemSelected walks it to set the Selected flags.
        /// </summary>
        public List<MenuPageItem> masterPageItems;
        private MenuPageItem Selected;

        public NiftyDataStack ListView { get { return listView; } }

        public bool HasFav = false;

        public MenuPageX()
        {
            InitializeComponent();
            
            IsRoot = true;

            Selected = null;

            BackgroundColor = Color.FromHex("#ffffff");
            

            DarkenWallpaper(PageOptions.FadeWallpaper);

            imgLogo.Source = "resource://NorvoNia.Forms.Images.Brand.back.jpg";
        }
        static ImageSource imgNavBarDefault { set; get; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        public void InitMenu(List<MenuPageItem> Items)
        {
            masterPageItems = Items;
            
            // Clearing first makes the next assignment a real change of value, even when Items is
            // the same list already shown.
            listView.ItemsSource = null;
            listView.ItemsSource = masterPageItems;

            // With an empty list nothing is flagged and Selected stays null.
            if (masterPageItems.Count > 0)
            {
                masterPageItems[0].Selected = true;
                Selected = masterPageItems[0];
            }
            
        }

        private void Grid_OnTapped(object sender, EventArgs e)
        {        

            Globals.Values.Root?.CloseMenu();
        }
      
        private void OnMenuItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

            // A null selection ends here and leaves every flag as it was.
            if (e.SelectedItem == null)
                return;

            MenuPageItem item = (MenuPageItem)e.SelectedItem;

            // Items are matched by MyId, not by reference, so every item sharing the chosen id is
            // flagged and all others cleared; choosing id 3 from ids 1,3,5 leaves only the second
            // flagged.
            for(int i=0;i<masterPageItems.Count;i++)
            {
                if(masterPageItems[i].MyId==item.MyId)
                {
                    masterPageItems[i].Selected = true;
                }
                else
                {
                    masterPageItems[i].Selected = false;
                }
            }

        }

        public void ClickMenuItem(int Index)
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // With fewer than three pages on the stack the press is consumed (true) after asking
            // the app menu for index 0; deeper stacks get default back handling.
            if (Navigation.NavigationStack.Count < 3)
            {
                Globals.Values.AppMenu.ClickMenuItem(0);

                return true;
            }


            return false;
        }
        void MenuTapped(System.Object sender, System.EventArgs e)
        {
            SelectedItemChangedEventArgs ey = new SelectedItemChangedEventArgs(null);

            OnMenuItemSelected(sender, ey);


        }

        private void OnTapped_Item(object sender, TapEventArgs e)
        {
            // A sender that is not a MenuPageItem gives null, which is still passed to
            // CallItemTapped.
            var cell = sender as MenuPageItem;

            listView.CallItemTapped(cell, e);
        }

        private Color OriginalBackColor;

        /// <summary>
        /// A menu cell takes the highlight colour while it is pressed.
        /// </summary>
        private void OnCellDown(object sender, DownUpEventArgs e)
        {
            if (sender is View cell)
            {
                // One field serves every cell, and a press on a cell already highlighted must not
                // overwrite the saved colour, or OnCellUp would restore the highlight.
                if (cell.BackgroundColor != AppColorsBase.PrimaryHighlight)
                    OriginalBackColor = cell.BackgroundColor;
                cell.BackgroundColor = AppColorsBase.PrimaryHighlight;
            }
        }

        private void OnCellUp(object sender, DownUpEventArgs e)
        {
            if (sender is View cell)
                cell.BackgroundColor = OriginalBackColor;
        }
    }

   
    /// <summary>
    /// Says for one page type whether a transition is needed and whether it runs only once.
    /// </summary>
    public class TransitionFor
    {
        public Type PageType { set; get; }

        public Boolean IsNeeded { set; get; }

        public Boolean IsOnce { set; get; }
    }
    public class TransitionsFor : List<TransitionFor>
    {
        public TransitionsFor()
        {
            AddRange(new[]
            {
                new TransitionFor{PageType=typeof(Webpage), IsNeeded=true, IsOnce=true}
            });
        }
    }
}
