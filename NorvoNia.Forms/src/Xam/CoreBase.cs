/*
 * Base view model with shared helpers for running work on or off the main thread, blocking on
 * tasks, issuing native commands through a DependencyService INativeTasks, language selection, and
 * device and build info. Language selection builds Languages from culture codes, shows a
 * MultiSelectionList popup on the main thread, and polls until it closes. It then passes the
 * chosen tag to Core.SetLanguage and calls the OnLanguageChanged hook. NiftyObservableCollection
 * and Grouping extend ObservableRangeCollection with selection state, ranged replace and insert
 * notifications, and keys for grouped lists. MultiSelectionList pushes a popup view and polls a
 * flag that the view's callback sets.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Specials.Extensions;
using NorvoNia.Framework;
using Newtonsoft.Json;
using Xamarin.Forms;
using static Xamarin.Essentials.Preferences;
using static Xamarin.Essentials.DeviceInfo;
using static Xamarin.Essentials.VersionTracking;

using NorvoNia.Models;
using MvvmHelpers;
using BaseViewModel = NorvoNia.Models.BaseViewModel;



namespace NorvoNia.Xam
{
    public class CoreBase : BaseViewModel
    {
        private bool _IsActive;
        private bool _IsServerConnected;

        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                // Change notification is raised only when the value actually differs, so assigning
                // the same value does not refresh bindings.
                if (_IsActive != value)
                {
                    _IsActive = value;
                    OnPropertyChanged(nameof(IsActive));
                }
            }
        }


        public bool IsServerConnected
        {
            get { return _IsServerConnected; }
            set
            {
                if (_IsServerConnected != value)
                {
                    _IsServerConnected = value;
                    OnPropertyChanged(nameof(IsServerConnected));
                }
            }
        }

        /// <summary>
        /// Returns a task that completes after the action has run on the main thread, or faults
        /// with the action's exception, so callers on any thread can await UI work.
        /// </summary>
        public static Task RunOnMainThreadAsync(System.Action action)
        {
            TaskCompletionSource<Object> tcs = new TaskCompletionSource<Object>();

            Device.BeginInvokeOnMainThread(() => { try { action(); tcs.SetResult(null); } catch (Exception e) { tcs.SetException(e); } });

            return tcs.Task;
        }


        /// <summary>
        /// The passed task was already started by whoever created it. Here it is only awaited from
        /// the main thread, so its completion is observed there, while its work runs wherever it
        /// was started.
        /// </summary>
        public static Task RunOnMainThreadAsync(Task action)
        {
            var tcs = new TaskCompletionSource<Object>();

            Device.BeginInvokeOnMainThread(async () => { try { await action; tcs.SetResult(null); } catch (Exception e) { tcs.SetException(e); } });

            return tcs.Task;
        }

        /// <summary>
        /// Blocks the calling thread until the task finishes. Awaiting inside Task.Run keeps the
        /// continuation off the caller's synchronization context. A failure surfaces as an
        /// AggregateException from Wait.
        /// </summary>
        public static void Await(Task action)
        {
            Task.Run(async () => { await action; }).Wait();
        }

        /// <summary>
        /// Same as Await but returns the result. Result blocks and wraps any failure in an
        /// AggregateException.
        /// </summary>
        public static T Await<T>(Task<T> action)
        {
            return Task.Run(async () => { return await action; }).Result;
        }

        public static T RunAsyncAsSync<T>(Task<T> action)
        {
            return Task.Run(async () => { return await action; }).Result;
        }

        /// <summary>
        /// The returned task is discarded, so nothing waits for function or sees its exceptions.
        /// </summary>
        public static void RunAsync(System.Action function)
        {
            Task.Run(function).ConfigureAwait(false);
        }

        public TimeSpan? TimeSync { get; set; }
        public static bool IsIOS { get; set; }
        public static int BottomInsets { get; set; }

        public static bool IsAndroid
        {
            get; set;

        }



        /// <summary>
        /// Gets a DependencyService implementation based on INativeTasks interface.
        /// </summary>
        public static INativeTasks Native
        {
            // Resolved again on every access.
            get { return DependencyService.Get<INativeTasks>(); }
        }

        /// <summary>
        /// Builds a mailto URI from the address and hands it to the platform to open.
        /// </summary>
        public static void Mail(string address)
        {
            Native.OpenUrl("mailto:" + address);
        }



        


        /// <summary>
        /// Font changes reach the native side as a command name plus the preset's Id.
        /// </summary>
        public void SetMainFont(FontPreset preset)
        {
            Native.ExecuteTask("setMainFont", preset.Id);

        }

        public void SetInterfaceFont(FontPreset preset)
        {
            Native.ExecuteTask("setInterfaceFont", preset.Id);
        }

        public void RegisterFont(FontPreset preset, String alias)
        {
            Native.ExecuteTask("registerFont", preset.Id, alias);
        }



        protected NavigationWaitingPopup WaitingPopupNavigation { get; set; }

        public bool NavigationPopupEnabled { get; set; }

        /// <summary>
        /// Does nothing unless NavigationPopupEnabled is set. The popup is created once, with the
        /// first message, and reused after that, so messages passed on later calls have no effect.
        /// </summary>
        public async Task ShowNavigationWaitingPopup(string message = null)
        {
            if (!NavigationPopupEnabled) return;
            if (WaitingPopupNavigation == null)
            {
                WaitingPopupNavigation = new NavigationWaitingPopup(message);

            }
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(WaitingPopupNavigation);
        }

        /// <summary>
        /// Dismisses only when a popup was ever created. The instance is kept for the next show.
        /// </summary>
        public async Task CloseNavigationWaitingPopup()
        {
            if (WaitingPopupNavigation != null)
                await WaitingPopupNavigation.Dismiss();
        }

        /// <summary>
        /// Called after PresentLanguagesSelectionList has switched to a different language.
        /// </summary>
        public virtual void OnLanguageChanged()
        {

        }

        /// <summary>
        /// Returns true only when the user picks a language different from the stored one. With
        /// null or fewer than two languages, no list is shown.
        /// </summary>
        public async Task<bool> PresentLanguagesSelectionList(IEnumerable<String> enabledLanguages)
        {
            if (enabledLanguages == null) return false;
            if (enabledLanguages.Count() < 2) return false;


            // Languages is filled only once, so later calls reuse it even if enabledLanguages
            // changes. Each title is the culture's native name passed through ToTitleCase twice,
            // with a space and then a parenthesis as separators.
            if (Languages.Count < 1)
            {
                foreach (var s in enabledLanguages)
                {
                    var name = System.Globalization.CultureInfo.CreateSpecificCulture(s).NativeName.ToTitleCase(" ").ToTitleCase("(");
                    Languages.Add(new TaggedTitle { Tag = s, Title = name });
                }
            }


            // Maps each display title to whether it is the stored selection. Because titles are
            // dictionary keys, two cultures with the same native name make Add throw.
            var buidList = new Dictionary<string, bool>();
            foreach (var l in Languages)
            {
                var isSelected = l.Tag == Settings.Current.SelectedLang;
                buidList.Add(l.Title, isSelected);
            }


            
            // The popup is shown on the main thread, and this method polls every 50 ms until the
            // popup returns its result.
            var closed = false;
            Dictionary<string, bool> retList = null;
            Device.BeginInvokeOnMainThread(async () =>
            {
                retList = await new MultiSelectionList(ResStrings.Settings_SelectLanguage, buidList, ResStrings.ButtonCancel, false).ShowAsync(false);
                closed = true;

            });

            while (!closed)
            {
                await Task.Delay(50);
            }

            // The first checked entry wins. If none is checked, the default pair has a null key,
            // no title matches, and the method returns false.
            var newSelected = new KeyValuePair<string, bool>();
            foreach (var pair in retList)
            {
                if (pair.Value == true)
                {
                    newSelected = pair;
                    break;
                }
            }
            
            var valpair = Languages.FirstOrDefault(x => x.Title == newSelected.Key);
            if (valpair == null) return false;

            // Only a different tag triggers the switch and the OnLanguageChanged hook.
            if (valpair.Tag != Settings.Current.SelectedLang)
            {
                Core.SetLanguage(valpair.Tag);

                OnLanguageChanged();

                return true;
            }

            return false;

        }


        /// <summary>
        /// On first start, when the device language is not enabled, this switches to the first
        /// enabled language. It then applies the stored selection to the resource culture and
        /// platform locale, replacing a stored language that is not enabled with the first enabled
        /// one. First throws if enabledLanguages is empty.
        /// </summary>
        public void SetupLanguages(IEnumerable<String> enabledLanguages)
        {
            //Check for first start, and if not set to a phone supported locale, try to pick the first available
            if (Settings.Current.FirstStart && !enabledLanguages.Contains(Settings.Current.DeviceLang))
            {
                SetLanguage(enabledLanguages.First());
            }

            //check for valid selected language 
            if (!enabledLanguages.Contains(Settings.Current.SelectedLang))
            {//pick the first language
                Settings.Current.SelectedLang = enabledLanguages.First();

                ResStrings.Culture = System.Globalization.CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);
                DependencyService.Get<NorvoNia.Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);
            }
            else
            {
                ResStrings.Culture = System.Globalization.CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);
                DependencyService.Get<NorvoNia.Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);
            }



        }


        /// <summary>
        /// Applies the stored selection to the current thread's culture only. The resource culture
        /// is left as it is.
        /// </summary>
        public static void CheckCulture()
        {
            System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);


        }


        /// <summary>
        /// Applies the code to the resource strings, the current culture and the platform locale,
        /// and only then stores it. If any step throws, for example when CreateSpecificCulture
        /// rejects an unknown name, the method returns false and the selection is not stored.
        /// </summary>
        public static bool SetLanguage(string twoLettersCode)
        {

            try
            {
                ResStrings.Culture = System.Globalization.CultureInfo.CreateSpecificCulture(twoLettersCode);
                System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(twoLettersCode);
                DependencyService.Get<NorvoNia.Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);
                Settings.Current.SelectedLang = twoLettersCode;

                return true;
            }
            catch (Exception e)
            {
            }

            return false;

        }


        /// <summary>
        /// Uses the same display-name rule as the language list.
        /// </summary>
        public static string GetLanguageName(string twoDigitsCode)
        {
            return System.Globalization.CultureInfo.CreateSpecificCulture(twoDigitsCode).NativeName.ToTitleCase(" ").ToTitleCase("(");

        }
        /// <summary>
        /// A public field rather than a property. PresentLanguagesSelectionList fills it on its
        /// first use.
        /// </summary>
        public NiftyObservableCollection<TaggedTitle> Languages = new NiftyObservableCollection<TaggedTitle>();

        /// <summary>
        /// On the first read with nothing saved, a GUID is generated and stored under DeviceId, so
        /// the value stays the same on later reads. Setting an empty string makes the next read
        /// generate a new one.
        /// </summary>
        public string DeviceId
        {
            get
            {
                var deviceId = Xamarin.Essentials.Preferences.Get("DeviceId", "");
                if (String.IsNullOrEmpty(deviceId))
                {
                    var guid = System.Guid.NewGuid().ToString();
                    Xamarin.Essentials.Preferences.Set("DeviceId", guid);
                    deviceId = guid;
                }
                return deviceId;
            }
            set { Xamarin.Essentials.Preferences.Set("DeviceId", value); }
        }


        public static string BuildDesc
        {
            get
            {
                return "Build " + Xamarin.Essentials.VersionTracking.CurrentBuild;
            }
        }


        public static string DeviceModel
        {
            get
            {
                return Xamarin.Essentials.DeviceInfo.Model;
            }

        }


        public static string Build
        {
            get
            {
                // Returns an empty string rather than null when no build is tracked.
                return Xamarin.Essentials.VersionTracking.CurrentBuild ?? "";
            }
        }

        /// <summary>
        /// Gives the platform name followed by DeviceInfo.Version. Any platform other than Android
        /// or iOS is reported as Unknown.
        /// </summary>
        public static string DeviceOs
        {
            get
            {
                string os = "Unknown";
                var vers = Xamarin.Essentials.DeviceInfo.Version;
                if (Device.RuntimePlatform == Device.Android)
                {
                    os = "Android";
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    os = "iOS";
                }

                return $"{os} {vers}";
            }
        }
    }
    
    public class TaggedTitle
    {
        public string Tag { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// An observable range collection that also carries a selection, descriptions and load flags.
    /// Each of these raises PropertyChanged on the collection itself, so bindings to the list can
    /// observe them.
    /// </summary>
    public class NiftyObservableCollection<T> : ObservableRangeCollection<T>
    {
        private string _Tag;
        public NiftyObservableCollection()
        {
            Tag = "NiftyObservableCollection";
        }
       
        /// <summary>
        /// If Clear throws, items are removed one at a time from the front. The count is read first
        /// because Count shrinks with each removal.
        /// </summary>
        public void SafeClear()
        {
            try
            {
                this.Clear();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                var count = this.Count;
                for (int i = 0; i < count; i++)
                {
                    this.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// The parameterless constructor runs first and sets the default Tag, and then the items
        /// are added with one range notification.
        /// </summary>
        public NiftyObservableCollection(IEnumerable<T> items, string tag = null) : this()
        {
            this.AddRange(items, NotifyCollectionChangedAction.Add);
            if (tag == null)
                Tag = "NiftyObservableCollection";
            else
                Tag = tag;
        }
        public string Tag
        {
            get { return _Tag; }
            set
            {
                if (_Tag != value)
                {
                    _Tag = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tag)));
                }
            }
        }

        /// <summary>
        /// Raises a Selected change without changing the value, for when the selected item's own
        /// contents have changed.
        /// </summary>
        public void NotifySelectedUpdated()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Selected)));

        }

        private T _Selected;
        public T Selected
        {
            get { return _Selected; }
            set
            {
                if (!EqualityComparer<T>.Default.Equals(_Selected, value))
                {
                    _Selected = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Selected)));
                }
            }
        }

        public bool SelectionLocked { get; set; } = false;


        private string _Description;
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    _Description = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Description)));
                }
            }
        }

        private string _SelectedDescription;
        public string SelectedDescription
        {
            get { return _SelectedDescription; }
            set
            {
                if (_SelectedDescription != value)
                {
                    _SelectedDescription = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedDescription)));
                }
            }
        }


        /// <summary>
        /// Clears the items and the selection and sets Refreshed to false. Loaded and the
        /// descriptions are kept.
        /// </summary>
        public void Reset()
        {
            this.Clear();
            this.Selected = default(T);
            this.Refreshed = false;
        }

        public bool Refreshed { get; set; }

        public bool Loaded { get; set; }

        /// <summary>
        /// Clear notifies listeners before the new items are added, so they see an empty list in
        /// between.
        /// </summary>
        public void Set(IEnumerable<T> items)
        {
            this.Clear();
            this.AddRange(items, NotifyCollectionChangedAction.Add);
        }

        /// <summary>
        /// Sends a Replace of the item with itself so that views redraw it. For an item not in the
        /// collection, IndexOf supplies -1.
        /// </summary>
        public void ReportItemChange(T item)
        {
            var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, IndexOf(item));
            OnCollectionChanged(args);
        }
        public void ReportItemChangeAt(int index)
        {
            // ElementAt throws if index is out of range.
            var item = this.ElementAt(index);
            var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, index);
            OnCollectionChanged(args);
        }

        public void ForceUpdate()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Fires a replace event, should cause a redraw
        /// </summary>
        /// <param name="index"></param>
        /// <param name="quantity"></param>
        public void RefreshRange(int index, int quantity)
        {

            // CheckReentrancy throws when this is called from inside a CollectionChanged handler
            // while more than one handler is attached.
            this.CheckReentrancy();

            // Collects up to quantity items starting at index without changing the collection. The
            // loop stops at the end of the list, so index 8 and quantity 5 on a list of 10 items
            // report only items 8 and 9.
            var list = new List<T>();
            for (int i = index; i < quantity + index; i++)
            {
                try
                {
                    list.Add(this.Items[i]);
                }
                catch
                {
                    break;
                }
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, list, list, index));

        }
        /// <summary>
        /// Overwrites positions from index onward with the given items, one by one, and then raises
        /// a single Replace. Writing stops at the end of the collection, and items past it are not
        /// appended.
        /// </summary>
        public void RefreshRange(int index, IEnumerable<T> collection)
        {
            this.CheckReentrancy();

            // A List argument is used as it is rather than copied.
            var list = collection is List<T> ? (List<T>)collection : new List<T>(collection);

            var written = 0;
            for (int i = index; i < list.Count + index; i++)
            {
                try
                {
                    var moved = list[i - index];
                    this.Items.RemoveAt(i);
                    this.Items.Insert(i, moved);
                    written++;
                }
                catch
                {
                    break;
                }
            }

            var replaced = list.GetRange(0, written);
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, replaced, replaced, index));
        }

        /// <summary>
        /// Insert a list of items starting in a specific spot 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="collection"></param>
        public void InsertRange(int index, IEnumerable<T> collection)
        {
            this.CheckReentrancy();

            // Writing straight into Items fires no per-item events. One Add event with the whole
            // list and its starting index follows, along with Count and indexer notifications. An
            // index equal to Count appends, and a larger one makes Insert throw.
            var atIndex = index;
            var list = collection is List<T> ? (List<T>)collection : new List<T>(collection);

            foreach (var item in list)
            {
                this.Items.Insert(atIndex, item);
                atIndex += 1;
            }

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, list, index));

        }


        /// <summary>
        /// Round-trips the collection through JSON to produce a copy. The type parameter belongs to
        /// the method, so the caller names the element type to deserialize into.
        /// </summary>
        public IEnumerable<T> Clone<T>()
        {
            return JsonConvert.DeserializeObject<IEnumerable<T>>(JsonConvert.SerializeObject(this));
        }

    }
    
    

    /// <summary>
    /// A group for grouped list views: a key plus its items in one observable collection. Items
    /// exposes the underlying list, whose direct edits raise no notifications.
    /// </summary>
    public class Grouping<TKey, TItem> : ObservableRangeCollection<TItem>
    {
        public TKey Key { get; }
        public IList<TItem> Items
        {
            get { return base.Items; }
        }

        public Grouping(TKey key, IEnumerable<TItem> items)
        {
            Key = key;
            this.AddRange(items, NotifyCollectionChangedAction.Add);
        }
    }
    
    /// <summary>
    /// Same as the single-key grouping, with a second key.
    /// </summary>
    public class Grouping<TKey, TSubKey, TItem> : ObservableRangeCollection<TItem>
    {
        public TKey Key { get; }
        public TSubKey SubKey { get; }
        public IList<TItem> Items
        {
            get { return base.Items; }
        }

        public Grouping(TKey key, TSubKey subkey, IEnumerable<TItem> items)
        {
            Key = key;
            SubKey = subkey;
            this.AddRange(items, NotifyCollectionChangedAction.Add);
        }
    }

    /// <summary>
    /// Shows a MultiSelectionListView popup over a map of titles to checked states and returns the
    /// map that the view reports back.
    /// </summary>
    public class MultiSelectionList
    {

        /// <summary>
        /// min and max are handed to the view unchanged, so their meaning, including -1, is decided
        /// there.
        /// </summary>
        public MultiSelectionList(string title, Dictionary<string, bool> list, string cancel = "Cancel", bool multiselect = true, int min=0, int max=-1)
        {
            this.sMessage = title;
            this.sNo = cancel;
            Items = list;

            this.Multiselect = multiselect;
            this.MultiselectMin = min;
            this.MultiselectMax = max;

        }
        protected Dictionary<string, bool> Items { get; set; }

        private bool bDisableBackgroundClick { get; set; }
        private bool bQuitOnBackPressed { get; set; }

        public void DisableBackgroundClick(bool value = true)
        {
            bDisableBackgroundClick = value;
        }

        public void QuitOnBackPressed(bool value = true)
        {
            bQuitOnBackPressed = value;
        }

        public bool Multiselect { get; set; }
        public int MultiselectMin { get; set; }
        public int MultiselectMax { get; set; }

        /// <summary>
        /// Passed to the view as its callback. Setting bFinished is what lets ShowAsync return.
        /// </summary>
        private void CallbackAfter(Dictionary<string, bool> ret)
        {
            Result = ret;
            bFinished = true;
        }

        public string sNo { get; set; }
        public string sMessage { get; set; }


        public Dictionary<string, bool> Result { get; set; }

        public bool bFinished { get; set; } = false;

        /// <summary>
        /// Pushes the popup, then polls every 100 ms until the view's callback sets bFinished, and
        /// returns its result.
        /// </summary>
        public async Task<Dictionary<string, bool>> ShowAsync(bool showNo = true)
        {

            var ms = new MultiSelectionListView(CallbackAfter, sMessage, Items, sNo, bDisableBackgroundClick, bQuitOnBackPressed);
            ms.MultiselectMin = MultiselectMin;
            ms.MultiselectMax = MultiselectMax;
            ms.Multiselect = Multiselect;

            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(ms);

            while (!bFinished)
            {
                await Task.Delay(100);
            }


            return Result;
        }




    }
}
