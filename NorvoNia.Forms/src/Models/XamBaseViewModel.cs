/*
 * Minimal change-notifying base with IsBusy and Title, whose setters go through SetProperty so
 * events fire only on real changes.
 */
using System.Collections.Generic;  
using System.ComponentModel;  
using System.Runtime.CompilerServices;  
namespace NorvoNia.Models  
{  
    public class XamBaseViewModel : INotifyPropertyChanged  
    {  
        bool isBusy;  
  
        string title = string.Empty;  
        public bool IsBusy  
        {  
            get { return isBusy; }  
            set {SetProperty(ref isBusy, value); }  
        }  
  
        public string Title  
        {  
            get { return title; }  
            set { SetProperty(ref title, value); }  
        }  
  
        /// <summary>
        /// Compares with the type's default equality comparer. When the values differ, it stores
        /// the value, runs onChanged, raises the event under the caller's property name and returns
        /// true.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,  
            [CallerMemberName] string propertyName = "",  
            System.Action onChanged = null)  
        {  
            if (EqualityComparer<T>.Default.Equals(backingStore, value))  
                return false;  
  
            backingStore = value;  
            onChanged?.Invoke();  
            OnPropertyChanged(propertyName);  
            return true;  
        }  
  
        public event PropertyChangedEventHandler PropertyChanged;  
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")  
        {  
            // Copying the handler first keeps the null check and the call on the same delegate if
            // a subscriber detaches in between.
            var changed = PropertyChanged;  
            if (changed == null)  
                return;  
  
            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));  
        }  
    }  
}
