/*
 * Base view model that adds loading, offline and current-view flags, item selection and
 * list-filling helpers to BaseViewModel. Selection works only through property names: items and
 * the collection are matched on "Id" and updated through "Selected" and "SelectionLocked". The
 * list helpers share the collection's Loaded and Refreshed flags. LoadItems fills the collection
 * once and sets both flags, and a later LoadItems call only clears Refreshed. RefreshItems or
 * RedrawItems then replace the contents from the buffer once and set Refreshed again.
 */
using System;  
using System.Linq;  
using System.Runtime.CompilerServices;  
  
using NorvoNia.Xam;  
using NorvoNia.Xam.Extensions;  
using System.Collections.Generic;  
using System.Collections.Specialized;  
using NorvoNia.Specials.Extensions;  
using static System.String;  
  
namespace NorvoNia.Models  
{  
    public class NiftyBaseModel : BaseViewModel 
    {  
        /// <summary>
        /// Starts true, so bound views show loading until SetReady runs.
        /// </summary>
        private bool _isLoading = true;

        /// <summary>
        /// Returns false and changes nothing when the item's Id equals the Id of the list's current
        /// Selected. Otherwise it flags every item with that Id, clears the rest, raises "Selected"
        /// and then each name in raiseProperties. A null item skips selection but still raises the
        /// extra names and returns true.
        /// </summary>
        public bool OnSelectedItem<T>(T item, NiftyObservableCollection<T> list, params object[] raiseProperties)
        {
            if (item != null)
            {
                string compare = item.GetPropertyValueFor("Id");
                var selected = list.GetPropertyValueFor("Selected");
                if ((string)Reflection.GetPropertyValueFor(selected, "Id") == compare)
                {
                    return false;
                }

                foreach (var i in list)
                {
                    if ((string)i.GetPropertyValueFor("Id") == compare)
                    {
                        // Every item with a matching Id is flagged, so with duplicate Ids the last
                        // match becomes the list's Selected.
                        i.TrySetPropertyValue("Selected", true);
                        list.TrySetPropertyValue("Selected", i);
                        list.TrySetPropertyValue("SelectionLocked", true);
                        continue;
                    }

                    i.TrySetPropertyValue("Selected", false);
                }

                OnPropertyChanged("Selected");
            }

            if (raiseProperties != null)
            {
                foreach (var prop in raiseProperties)
                {
                    OnPropertyChanged(prop.ToString());
                }
            }

            return true;
        }
 
 
        public void SetReady()  
        {  
            IsLoading = false;  
        }  
 
        private string _CurrentView;  
        public string CurrentView  
        {  
            get => _CurrentView;  
            set  
            {  
                if (_CurrentView != value)  
                {  
                    _CurrentView = value;  
                    OnPropertyChanged("CurrentView");  
                }  
            }  
        }  
 
        public void RedrawItems<T>(IEnumerable<T> buffer, ref NiftyObservableCollection<T> front, bool force = false, string page = null)  
        {  
            if (string.IsNullOrEmpty(page))  
            {  
                page = CurrentView;  
            }  
 
            if (page == null) return;  
            if (CurrentView != null && CurrentView.Contains(page))  
            {  
                // A null buffer makes the lifted comparison false, so it counts as empty; force
                // replaces the contents even when Refreshed is already set.
                if ((!front.Refreshed && buffer?.Count() > 0) || force)  
                {  
                    front.RefreshRange(0, buffer.Clone());  
                    front.Refreshed = true;  
                }  
            }  
        }  
 
        /// <summary>
        /// The first call copies the buffer in and sets Loaded, and the next call only clears
        /// Refreshed so that the following RefreshItems redraws. forceRefresh clears Loaded to
        /// repeat the full fill.
        /// </summary>
        public bool LoadItems<T>(IEnumerable<T> buffer, ref NiftyObservableCollection<T> front, bool forceRefresh = false)  
        {  
            if (forceRefresh)  
                front.Loaded = false;  
 
            if (front.Loaded)  
            {  
                front.Refreshed = false;  
            }  
            else  
            {  
                try
                {
                    // The clone is taken before Clear, so a failure in Clone leaves the existing
                    // items in front.
                    var temp = buffer.Clone();

                    front.Clear();
                    front.AddRange(temp, NotifyCollectionChangedAction.Add);
                    front.Refreshed = true;
                }
                catch (Exception e)
                {
                    // Loaded stays unset on failure, so the next call tries the full fill again.
                    Console.WriteLine(e);
                    front.Refreshed = false;
                    return false;
                }
            }  
 
            front.Loaded = true;  
            return true;  
        }  
 
        public void RefreshItems<T>(IEnumerable<T> buffer, ref NiftyObservableCollection<T> front)  
        {  
            if (!front.Refreshed && buffer?.Count() > 0)  
            {  
                front.RefreshRange(0, buffer.Clone());  
                front.Refreshed = true;  
            }  
        }  
 
        public bool IsLoading  
        {  
            get => _isLoading;  
            set  
            {  
                _isLoading = value;  
                OnPropertyChanged("IsLoading");  
            }  
        }  
 
        private bool _isOffline;  
        public bool IsOffline  
        {  
            get => _isOffline;  
            set  
            {  
                _isOffline = value;  
                OnPropertyChanged("IsOffline");  
            }  
        }  
    }  
}
