/*
 * Shared store of regions under the content key "regions", ordered by descending Priority, so a
 * region with priority 5 comes before one with 2.
 */
using System.Collections.Specialized;
using System.Linq;
using NorvoNia.Common.Dto;
using NorvoNia.Xam;
using MvvmHelpers;

namespace NorvoNia
{
	public class RegionsDataStore : GenericDataStore<RegionDTO>
	{
		public static readonly RegionsDataStore Instance = new RegionsDataStore();

		public RegionsDataStore() : base("regions")
		{
		}

		public override ObservableRangeCollection<RegionDTO> SortItems(ObservableRangeCollection<RegionDTO> sorted)
		{
			var ret = new ObservableRangeCollection<RegionDTO>();
			// Reads BufferedItems instead of the passed collection; regions with equal priority
			// keep their buffered order, since OrderByDescending is stable.
			ret.AddRange(BufferedItems.OrderByDescending(x => x.Priority), NotifyCollectionChangedAction.Add);
			return ret;
		}
	}
}
