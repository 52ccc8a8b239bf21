/*
 * Base layout for content hosted inside a PageEnhancedNav page, which Init stores in Daddy.
 * Commands and back navigation go out through Daddy. The empty virtual hooks let subclasses react
 * to tab changes, icon clicks, lifecycle events and commands. Touch cells call OnCellDown and
 * OnCellUp to highlight the pressed grid or stack and to set IsPressed, which also ends the pulse
 * loop in Grow.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using NorvoNia.Xam;
using Xamarin.Essentials;
using NorvoNia.Touch;
using FFImageLoading.Work;
using FFImageLoading.Transformations;
using FFImageLoading.Forms;

namespace NorvoNia.Pages
{
    public class IncludedContent : Xamarin.Forms.StackLayout, IDisposable
    {
        public PageEnhancedNav Daddy { get; set; }

        public void  Init(PageEnhancedNav daddy)
        {
            this.Daddy = daddy;
        }
        /// <summary>
        /// This passes straight to Daddy, so Init must have run before it is called.
        /// </summary>
        public bool CommandToPopup(string command, string param)
        {
            return Daddy.CommandToPopup(command, param);
        }


        public virtual void OnDisposing()
        {
        }

        /// <summary>
        /// Returns false and sends nothing when no host is set, such as before Init or after
        /// Dispose. Otherwise it forwards to Daddy.CommandFromContent and returns true.
        /// </summary>
        public bool CommandToPage(string command, string param = null)
        {
            if (Daddy != null)
            {
                Daddy.CommandFromContent(command, param);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Colour given back to a cell when its highlight is removed.
        /// </summary>
        Color OriginalBackColor = Color.Transparent;
        
        public IncludedContent()
        {
            Spacing = 0;
            VerticalOptions = LayoutOptions.FillAndExpand;
        }

        public virtual void OnTabActivated()
        {
        }

        public virtual void OnTabDisactivated()
        {
            //NOTE: onappear do not called for pages on the navigation stack on the tab. We do this manually
            int c = 0;
            // This only acts when the stack's root is Daddy, so only the tab's own content passes
            // the call on. For example, the stack [Daddy, A, B] notifies A and B, while a stack
            // rooted at another page notifies none.
            foreach (Page p in Navigation.NavigationStack)
            {
                //we ignore the first element; only the content of the tab's own page passes it on
                if (c > 0 && Navigation.NavigationStack[0] == Daddy)
                {
                    if (p is PageEnhancedNav)
                    {
                        ((PageEnhancedNav)p).OnTabDisactivated();
                    }
                }
                c++;
            }
        }
        public virtual void Dispose()
        {
            this.Daddy = null;
        }

        public virtual void OnRightIcon1Clicked()
        {
        }


        public virtual void OnRightIcon2Clicked()
        {
        }

        /// <summary>
        /// This is async void so it can be wired directly as an event handler. Callers that must
        /// await the navigation use GoBack instead.
        /// </summary>
        public async void HandlerGoBack(object sender, EventArgs e)
        {
            await Daddy.GoBack();
        }

        public async Task GoBack()
        {
            await Daddy.GoBack();
        }

        public bool IsPressed { get; set; }

        public bool IsPanned { get; set; }

        /// <summary>
        /// Set while a Grow loop runs, so a second call returns at once instead of starting another
        /// loop on the same instance.
        /// </summary>
        bool _growbusy = false;
        protected async Task Grow(CachedImage myobject)
        {
            if (_growbusy)
                return;
            _growbusy = true;

            try
            {
                // Each round tints the image and pulses it to 1.25 and back, then switches tint
                // and pulses to 1.2 and back. That is four 75 ms scales, about 300 ms a round,
                // until OnCellUp clears IsPressed.
                while (IsPressed)
                {
                    myobject.Transformations.Clear();
                    myobject.Transformations.Add
                    (
                        new TintTransformation()
                        {
                            HexColor = AppColorsBase.primary_dark,
                            EnableSolidColor = true
                        }
                    );
                    myobject.ReloadImage();

                    await myobject.ScaleTo(1.25, 75);
                    await myobject.ScaleTo(1, 75);
                    myobject.Transformations.Clear();
                    myobject.Transformations.Add
                    (
                        new TintTransformation()
                        {
                            HexColor = AppColorsBase.primary_darkest,
                            EnableSolidColor = true
                        }
                    );
                    myobject.ReloadImage();
                    await myobject.ScaleTo(1.2, 75);
                    await myobject.ScaleTo(1, 75);
                }
            }
            catch
            {
            }
            // Reached when the loop ends or after an exception, which the empty catch swallows. It
            // removes the tint and frees the busy flag for the next press.
            myobject.Transformations.Clear();
            myobject.ReloadImage();
            _growbusy = false;
        }

        public void OnCellDown(object sender, DownUpEventArgs e)
        {
            if (sender == null)
                return;
            IsPressed = true;

            Color sc;
            sc = new Color();
            sc = AppColorsBase.PrimaryHighlight;

            // One grid and one stack stay highlighted at a time. The previous selection of the
            // same kind goes back to OriginalBackColor before the sender takes the highlight
            // colour.
            if (sender is NorvoNia.Touch.Grid)
            {
                NorvoNia.Touch.Grid senderGrid = (NorvoNia.Touch.Grid)sender;
                if (CurrentSelectionGrid != null)
                {
                    CurrentSelectionGrid.BackgroundColor = OriginalBackColor;
                }
                CurrentSelectionGrid = senderGrid;
                senderGrid.BackgroundColor = sc;
                Device.BeginInvokeOnMainThread(() =>
                {
                });
            }
            else if (sender is NorvoNia.Touch.StackLayout)
            {
                NorvoNia.Touch.StackLayout senderStack = (NorvoNia.Touch.StackLayout)sender;
                if (CurrentSelectionStack != null)
                {
                    CurrentSelectionStack.BackgroundColor = OriginalBackColor;
                }
                CurrentSelectionStack = senderStack;
                senderStack.BackgroundColor = sc;


                Device.BeginInvokeOnMainThread(() =>
                {
                });
            }
        }

        object SelectedIcon = null;
        NorvoNia.Touch.Grid CurrentSelectionGrid = null;
        NorvoNia.Touch.StackLayout CurrentSelectionStack = null;
        /// <summary>
        /// Clearing IsPressed ends a running Grow loop after its current round. The highlight is
        /// then removed from the current selection of the sender's kind.
        /// </summary>
        public void OnCellUp(object sender, DownUpEventArgs e)
        {
            if (sender == null)
                return;
            IsPressed = false;
            if (sender is NorvoNia.Touch.Grid)
            {
                CurrentSelectionGrid.BackgroundColor = OriginalBackColor;
            }
            else if (sender is NorvoNia.Touch.StackLayout)
            {
                CurrentSelectionStack.BackgroundColor = OriginalBackColor;
            }
        }

        public void OnCellPanned(object sender, PanEventArgs e)
        {
        }

        /// <summary>
        /// Empty by default, so subclasses override it to react to commands from a popup.
        /// </summary>
        public virtual void CommandFromPopupRecieved(string command, string param)
        {
        }

        public virtual void CommandToContentRecieved(string command, string param)
        {
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }

        public virtual void OnUpdatedControls()
        {
        }

        public virtual void AnimatingPage()
        {
        }

        public virtual void PreparingPageAnimations()
        {
        }

        public virtual void OnBeforeGoBack()
        {
        }
    }
}
