/*
 * Shows one menu entry bound to a MenuPageItem: separators become a 10-unit transparent spacer,
 * and other items show their title and icon text and get tap gestures on SelectionBox. SetupCell
 * runs at construction when a context is already set, and again on every binding context change.
 * Taps on non-separator items go out through ItemTapped.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorvoNia.Touch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CellMenuItem
	{	
		public override void Dispose()
		{
			try {
				var item = (BindingContext as MenuPageItem);
				if (item == null) return;

				item.PropertyChanged -= OnItemPropertyChanged;
			} catch (Exception e) {
				
			}

			base.Dispose ();
		}
			
		public CellMenuItem ()
		{
			InitializeComponent ();

			cImage.TranslationY = -1;

			if (BindingContext is MenuPageItem) {
				SetupCell ();
			}
		}

		protected override void OnBindingContextChanged()
		{
			SetupCell ();
			base.OnBindingContextChanged ();
		}

		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{			
		}

		public void SetupCell ()
		{			
			var item = (BindingContext as MenuPageItem);
			if (item == null) return;

			try {			
				// Detaching before reattaching keeps the same item from being subscribed twice
				// when the context is set again.
				item.PropertyChanged -= OnItemPropertyChanged;
			} catch (Exception e) {
				
			}
			
			// Separators return here, so they get no gestures, no subscription and no title or
			// icon.
			if (item.Separator) {
				this.HeightRequest = 10;				
				this.BackgroundColor = Color.Transparent; 
				return;
			}

			this.InitGesturesForCell (this.SelectionBox);
			item.PropertyChanged += OnItemPropertyChanged;

			// Calls the handler once by hand so the cell reflects the item's current Selected
			// state right away.
			var lArgs = new PropertyChangedEventArgs ("Selected");
			OnItemPropertyChanged (item, lArgs);

			cText.Text = item.Title;
			cImage.Text = item.IconString;
		}

		public event EventHandler<TapEventArgs> ItemTapped;

		public void CallItemTapped(object item, TapEventArgs e)
			{
			if (ItemTapped == null)
				return;

			ItemTapped (item, e);
			}

		void MenuItemTapped (object sender, TapEventArgs e)
			{				
			var item = (BindingContext as MenuPageItem);
			if (item == null) return;

			if (item.Separator)
				return;			

			// The sender passed on is the bound MenuPageItem, not this cell.
			this.CallItemTapped (BindingContext, e);
			}
	}
}
