/*
 * Base store for a typed item list tied to a content key. It keeps a displayed and a buffered
 * collection, derives storage key names from the key, and raises a change notice when the content
 * flag flips. Subclasses override SortItems to reorder items; the base returns its argument
 * unchanged.
 */
using System.Runtime.CompilerServices;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Models;
using NorvoNia.Xam;
using Newtonsoft.Json;
using Xamarin.Essentials;
using MvvmHelpers;

namespace NorvoNia
{
	public class GenericDataStore<T> : NiftyBaseModel
	{
		public ObservableRangeCollection<T> Items { get; } = new ObservableRangeCollection<T>();
		public ObservableRangeCollection<T> BufferedItems { get; } = new ObservableRangeCollection<T>();
		private string ContentKey { set; get; }

		/// <summary>
		/// With key "regions" this gives "DataStore_regions", and the version key below gives
		/// "DataStore_regions_Version".
		/// </summary>
		private string StorageContentKey
		{
			get { return "DataStore_" + ContentKey; }
		}

		private string StorageContentVersionKey
		{
			get { return "DataStore_" + ContentKey + "_Version"; }
		}

		private bool _hasContent = false;

		public GenericDataStore(string contentKey)
		{
			ContentKey = contentKey;
		}

		public bool HasContent
		{
			get { return _hasContent; }
			set
			{
				// Skips the notice when the value is unchanged, so setting false twice raises
				// nothing.
				if (_hasContent != value)
				{
					_hasContent = value;
					OnPropertyChanged("HasContent");
				}
			}
		}

		public class GenericItem
		{
			public string Id { set; get; }
			public int Priority { set; get; }
		}

		public virtual ObservableRangeCollection<T> SortItems(ObservableRangeCollection<T> sorted)
		{
			return sorted;
		}
	}
}
