/*
 * View model that reloads a list of Facebook news items from a data service found through
 * DependencyService. The reload runs when its command executes, and IsBusy makes it ignore runs
 * that overlap.
 */
using System.Threading.Tasks;
using System;
using System.Transactions;
using NorvoNia.Facebook;
using NorvoNia.Framework;
using NorvoNia.Interfaces;
using NorvoNia.Models;
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.ViewModels
{
	public  class ViewModelNews : XamBaseViewModel
	{

		/// <summary>
		/// The service is looked up again on every access and is not cached.
		/// </summary>
		public IDataService<NewsFromFacebook> DataStore =>
			DependencyService.Get<IDataService<NewsFromFacebook>>();


		public Command CommandLoadVisualItems { get; set; }

		public NiftyObservableCollection<NewsFromFacebook> VisualItems { get; protected set; } =
			new NiftyObservableCollection<NewsFromFacebook>();
	
		public ViewModelNews()
		{
			CommandLoadVisualItems =
				new Command(async () => await ExecuteLoadItemsCommand());
		}


		async Task ExecuteLoadItemsCommand()
		{
			if (IsBusy)
				return;
			IsBusy = true;
            
            
			try
			{
				// The list is cleared before the await, so it stays empty while loading. It also
				// stays empty after a failed fetch, because the exception is swallowed.
				VisualItems.Clear();
				var items = await DataStore.GetItemsAsync(true);

				VisualItems.AddRange(items);
			}
			catch (Exception ex)
			{
				
			}
			finally
			{
				// Resetting IsBusy in finally keeps a failed load from blocking later runs.
				IsBusy = false;
			}
		}
      
		
        
	}
}
