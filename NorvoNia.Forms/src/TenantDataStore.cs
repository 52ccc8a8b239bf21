/*
 * Shared store of tenant info under the key "_ui", giving the storage key "DataStore__ui".
 */
using NorvoNia.Common.Dto;
using NorvoNia.Xam;

namespace NorvoNia
{
	public class TenantDataStore : GenericDataStore<TenantInfoDTO>
	{
		public static readonly TenantDataStore Instance = new TenantDataStore();

		public TenantDataStore() : base("_ui")
		{
		}
	}
}
