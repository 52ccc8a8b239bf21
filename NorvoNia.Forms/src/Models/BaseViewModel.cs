/*
 * Base for view models bound to Xamarin.Forms pages; as a BindableObject it raises change
 * notifications, and its setters do so only when a value really changes. The title, busy, logo,
 * search and hint properties all follow one compare, assign and notify pattern. SetProperty offers
 * that same sequence to derived classes, with an optional hook run before the notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Specials;
using NorvoNia.Xam;
using Xamarin.Forms;


namespace NorvoNia.Models
{
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class BaseViewModel : BindableObject
    {
        public string ThisName => this.GetType().Name;

        /// <summary>
        /// A fresh GUID string per instance; derived classes may replace it.
        /// </summary>
        public string Uid { get; protected set; } = Guid.NewGuid().ToString();

        bool _IsDebug = false;
        public bool IsDebug
        {
            get { return _IsDebug; }
            set { if (_IsDebug != value) { _IsDebug = value; OnPropertyChanged(); } }
        }

        public string BuildDesc => App.BuildDesc;

        bool _IsBusy = false;
        public bool IsBusy
        {
            get { return _IsBusy; }
            // Also notifies "IsEmpty", which is not defined here, so a derived class whose IsEmpty
            // depends on IsBusy gets its bindings refreshed.
            set { if (_IsBusy != value) { _IsBusy = value; OnPropertyChanged(); OnPropertyChanged("IsEmpty"); } }
        }

        string _Title = string.Empty;
        public string Title
        {
            get { return _Title; }
            set { if (_Title != value) { _Title = value; OnPropertyChanged(); } }
        }

        bool _ShowLogo = false;
        public bool ShowLogo
        {
            get { return _ShowLogo; }
            set { if (_ShowLogo != value) { _ShowLogo = value; OnPropertyChanged(); } }
        }

        bool _HasSearch = false;
        public bool HasSearch
        {
            get { return _HasSearch; }
            set { if (_HasSearch != value) { _HasSearch = value; OnPropertyChanged(); } }
        }

        private string _Hint;
        public string Hint
        {
            get { return _Hint; }
            set { if (_Hint != value) { _Hint = value; OnPropertyChanged(); } }
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Returns false and changes nothing when the default comparer finds the values equal.
        /// Otherwise it stores the value, runs onChanged before raising PropertyChanged, and
        /// returns true; CallerMemberName fills in the calling property's name.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName]string propertyName = "", Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();

            OnPropertyChanged(propertyName);

            return true;
        }

        #endregion

        protected static async Task ShowFeatureNotAvailableAsync()
        {
            // Shows the alert on the current main page, with the message taken from
            // ResStrings.OwnerTitle.
            await Application.Current.MainPage.DisplayAlert("Under construction", ResStrings.OwnerTitle, ResStrings.BtnOk);
        }


    }

}
