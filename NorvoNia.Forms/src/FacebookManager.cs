/*
 * Holds bindable state for news items from Facebook: a refresh flag, a search string with derived
 * text, the selected item and two item collections. Each setter raises property-change
 * notifications only when the value actually changes. Post attachments are fetched through the
 * inherited Request helper as a GET to the Graph API. The search, load and refresh entry points
 * return fixed or current values without fetching.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Input;
using NorvoNia.Facebook;
using NorvoNia.Xam;
using Xamarin.Forms;
using MvvmHelpers;

namespace NorvoNia
{
    public class FacebookManager : Models.InstancedApiBaseModel<FacebookManager>
    {
        public ObservableRangeCollection<NewsFromFacebook> ElementsFound { get; } = new ObservableRangeCollection<NewsFromFacebook>();

        /// <summary>
        /// Created on the first read of ForceRefreshCommand and reused on every later read.
        /// </summary>
        ICommand forceRefreshCommand;

        public ICommand ForceRefreshCommand =>
            forceRefreshCommand ?? (forceRefreshCommand = new Command(async () => await ExecuteForceRefreshCommandAsync()));

        private async Task ExecuteForceRefreshCommandAsync()
        {
        }

        public async Task<FacebookPageAttachments> GetPostAttachments(string id)
        {
            // The post id is placed directly into the URL path, and only the attachments field is
            // requested.
            string request = "https://graph.facebook.com/v3.3/" + id+ "?fields=attachments&access_token=YOUR_FACEBOOK_ACCESS_TOKEN";

            // Sends a GET with a null body, passing FacebookPageAttachments as Request's type
            // argument.
            return await this.Request<FacebookPageAttachments>(HttpMethod.Get, request, null);
         
        }


        /// <summary>
        /// The bool argument is ignored, so any call ends the refreshing state.
        /// </summary>
        private void OnEndRefresh(bool obj)
        {
            IsRefreshing = false;
        }

        bool _IsRefreshing;
        public bool IsRefreshing
        {
            get => _IsRefreshing;
            set
            {
                if (_IsRefreshing != value)
                {
                    _IsRefreshing = value;
                    OnPropertyChanged(nameof(IsRefreshing));
                    // Bindings to ColorRefreshing are refreshed whenever IsRefreshing actually
                    // changes.
                    OnPropertyChanged("ColorRefreshing");
                }
            }
        }

        string _SearchString = "";
        public string SearchString
        {
            get => _SearchString;
            set
            {
                if (_SearchString != value)
                {
                    _SearchString = value;

                    OnPropertyChanged(nameof(SearchString));
                    OnPropertyChanged(nameof(HasSearch));
                    OnPropertyChanged(nameof(SearchStringDesc));

                }
            }
        }

        /// <summary>
        /// Reading tells whether SearchString is non-empty, but assigning either true or false
        /// clears the search.
        /// </summary>
        public bool HasSearch
        {
            get => !string.IsNullOrEmpty(SearchString);
            set
            {
                SearchString = "";
                OnPropertyChanged(nameof(HasSearch));
                OnPropertyChanged(nameof(SearchString));
                OnPropertyChanged(nameof(SearchStringDesc));
            }
        }

        public string SearchStringDesc
        {
            // For SearchString "rain", this yields the localized YouHaveSearched text followed by
            // : "rain".
            get => NorvoNia.Forms.Common.ResX.ResStrings.YouHaveSearched+ ": \"" + SearchString + "\"";
        }

        public void ResetSearch()
        {
            // PrepareLists is not awaited, so ResetSearch returns before its task completes.
            PrepareLists();
        }

        private async Task PrepareLists()
        {
            return;
        }

        public async Task<int> SearchAllElements(string searchTerm, bool updateGroupped = true)
        {

            // Returns the current ElementsFound count without reading either argument.
            return ElementsFound.Count();
        }

        /// <summary>
        /// Starts as a new instance, so CurrentElement is not null unless null is assigned.
        /// </summary>
        NewsFromFacebook _CurrentElement = new NewsFromFacebook();
        public NewsFromFacebook CurrentElement
        {
            get => _CurrentElement;
            set
            {
                if (_CurrentElement != value)
                {
                    _CurrentElement = value;
                    OnPropertyChanged(nameof(CurrentElement));
                }
            }
        }

        public NiftyObservableCollection<NewsFromFacebook> Elements = new NiftyObservableCollection<NewsFromFacebook>();

        public async Task<bool> LoadAllElements(string key = null, bool forceRefresh = false)
        {
            // Returns false whatever key or forceRefresh is passed.
            return false;

        }
             
    }


}
