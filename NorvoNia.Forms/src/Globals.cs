/*
 * Holds shared mutable state in one instance, Globals.Values: root, menu and current pages, tab
 * settings, layout heights, navigation flags and push identifiers, plus menu index constants. Any
 * code may read or assign these properties, so no call order is enforced and values persist for
 * the life of the process.
 */
using System;
using System.Linq;

using Xamarin.Forms;

namespace NorvoNia
{
    public class Globals
    {
        /// <summary>
        /// Each Globals instance gets its own TransitionsFor object at construction.
        /// </summary>
        public TransitionsFor TransitionsNeeded = new TransitionsFor();

        public RootPageX AppRoot { get; set; }
        public MenuPageX AppMenu { get; set; }

        public bool iShowTabsText { get; set; } = true;

        public string ios_tabs_background { get; set; } = "";
        public string ios_tabs_unselected { get; set; } = "";
        public string ios_tabs_selected { get; set; } = "";

        public double ProdductsNewsHeight{ get; set; }
        public double CategoryBannerHeight { get; set; }
        public double CategoryBannerHeightSmall { get; set; }

        public double SalonImageHeight { get; set; }
        public double SalonFavImageHeight { get; set; }
        public int MaxNewsWidth { get; set; }
        
        public string SalonDistance { get; set; } = "";

        public double ServerVersion { get; set; }
        public bool AnimationOff { get; set; }

        public MainTabs TabsMain { get; set; }

        public RootPageX Root { get; set; }

        public bool bStartupTutorial { get; set; }

        public bool bFromFav { get; set; }
        public bool bFromList { get; set; }
        public bool bFromModal { get; set; }
        public bool bShowingError { get; set; }
	    public string PushPlayer { get; set; } = "";
		public string PushToken { get; set; } = "";

		public Page CurrentPage { get; set; }
        public NiftyLabel NiftyLabelSelected { get; set; }

        /// <summary>
        /// Returns the text after the last dot; for example, "A.B.Page" gives "Page". A string
        /// without a dot comes back whole, and a null type throws when Split is called.
        /// </summary>
        public string GetClass(string type)
        {
            var x = type.Split('.');
            // Count() on the array equals its Length, and Split always returns at least one
            // element, so lastOne - 1 is never negative.
            var lastOne = x.Count();
            return x[lastOne - 1];
        }

        public const bool DebugInternet = true;
        public const int DebugInternetMs = 5000;

        /// <summary>
        /// Fixed menu indices from 0 to 5, one per menu entry.
        /// </summary>
        public const int CONST_MENU_HOME = 0;
        public const int CONST_MENU_PRODS = 1;
        public const int CONST_MENU_LIST = 2;
        public const int CONST_MENU_FAV = 3;
        public const int CONST_MENU_CART = 4;
        public const int CONST_MENU_US = 5;

        /// <summary>
        /// Created once during type initialization; every read of Globals.Values returns this same
        /// instance.
        /// </summary>
        public static readonly Globals Values = new Globals();
    }
}
