/*
 * Shows the options in a popup list and maps what the user picked back onto the same option
 * objects. Each public method builds a text-to-flag dictionary from the options and opens the
 * popup on the main thread. It then polls a shared flag until the popup's task completes and
 * closes every open popup. Finally it matches each returned key to an option by ActionDesc.
 * ShowGetOne returns a single option, while ShowGetMany writes the flags back into the options.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Xam;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace NorvoNia.Forms.Controls
{
    public class OptionsPresenter
    {
        /// <summary>
        /// Held by reference, so ShowGetMany changes SwitchValue on the caller's own items and
        /// returns this same list.
        /// </summary>
        private readonly List<OptionsListItem> OptionList;

        public OptionsPresenter(List<OptionsListItem> options)
        {
            OptionList = options;
        }

        /// <summary>
        /// Returns the first option whose entry came back true, found by equal ActionDesc, or null
        /// when no entry is true or none matches.
        /// </summary>
        public async Task<OptionsListItem> ShowGetOne(string title)
        {
            var buidList = new Dictionary<string, bool>();
            foreach (var o in OptionList)
            {
                // ActionDesc is the dictionary key, so two options with the same text make Add
                // throw, and the key is also how results are matched back.
                buidList.Add(o.ActionDesc, o.SwitchValue);
            }

            var closed = false;
            Dictionary<string, bool> retList = null;

            // The popup must run on the main thread; the callback sets closed only after ShowAsync
            // has produced retList.
            Device.BeginInvokeOnMainThread(async () =>
            {
                retList = await new MultiSelectionList(title, buidList, ResStrings.ButtonCancel, false).ShowAsync();
                closed = true;
            });
        

            // Checks every 50 ms until the main-thread callback finishes, so retList is filled
            // before it is read below.
            while (!closed)
            {
                await Task.Delay(50);
            }
            //need this to pop all 
            try
            {
                // Any exception from closing the popups is swallowed so that the selection is
                // still returned.
                await PopupNavigation.Instance.PopAllAsync(true);
            }
            catch
            {
            }

            foreach (var item in retList)
            {
                if (item.Value)
                {
                    var opt = OptionList.FirstOrDefault(x => x.ActionDesc == item.Key);
                    if (opt != null)
                        return opt;
                }
            }

            return null;
        }

        public async Task<List<OptionsListItem>> ShowGetMany(string title)
        {
            var buidList = new Dictionary<string, bool>();
            foreach (var option in OptionList)
            {
                buidList.Add(option.ActionDesc, option.SwitchValue);
            }

            var closed = false;
            Dictionary<string, bool> retList = null;

            Device.BeginInvokeOnMainThread(async () =>
            {
                retList = await new MultiSelectionList(title, buidList, ResStrings.ButtonCancel, true).ShowAsync();
                closed = true;
            });
        
            


            while (!closed)
            {
                await Task.Delay(50);
            }
            //need this to pop all 
            try
            {
                await PopupNavigation.Instance.PopAllAsync(true);
            }
            catch
            {
            }


            foreach (var item in retList)
            {
                // Returned keys that match no option are ignored, and options with no returned key
                // keep their previous SwitchValue.
                var opt = OptionList.FirstOrDefault(x => x.ActionDesc == item.Key);
                if (opt != null)
                    opt.SwitchValue = item.Value;
            }

            return OptionList;
        }
    }
}
