/*
 * Builds a fixed tenant description from literals and localized resources: one company with
 * contact channels and map coordinates, six language codes, two skins, a wallpaper fade value, an
 * empty module list and the company description text. Each call returns a new object, so changes a
 * caller makes do not reach later calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorvoNia.Common.Dto;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Main;
using NorvoNia.Xam;

namespace NorvoNia
{
	public class DorledorDataStore : InstancedBaseModel<DorledorDataStore>
	{
		private string ContentKey { set; get; } = "dorledor";

		public DorledorDataStore()
		{
		}

		public TenantInfoDTO GetInfoOffline()
		{
			var ret = new TenantInfoDTO();
			ret.Companies = new List<CompanyInfoDTO>
			{
				new CompanyInfoDTO
				{
					// Name and FullName carry the same text here.
					Name = "Demo Studio",
					FullName = "Demo Studio",
					ContactUsEmail = "info@demostudio.example",
					ContactUsTel = "+1 (555) 010 00 00",
					ContactUsWebsite = "http://demostudio.example",
					ContactUsFacebook = "demostudio",
					ContactUsFacebookNumeric = "1000000000000000",
					ContactUsInstagram = "demostudio",
					ContactUsVk = "public00000000",
					MapX = 59.940916,
					MapY = 30.324088,
					ContactUsAddress = ResStrings.OfflineCompanyAddress
				}
			};

			ret.Languages = new List<string>
			{
				"en",
				"de",
				"fr",
				"ru",
				"zh",
				"ko"
			};

			ret.Skins = new List<string>()
			{
				"Dark",
				"Light"
			};

			ret.FadeWallpaper = 0.85;

			// Empty rather than null, so the result lists no modules.
			ret.Modules = new List<string>();

			ret.Strings = new AppStrings();
			ret.Strings.AboutCompanyDesc = ResStrings.OfflineCompanyDesc;

			return ret;
		}


		/// <summary>
		/// This store has no server behind it, so the online info is the offline one.
		/// </summary>
		public Task<TenantInfoDTO> GetInfo()
		{
			return Task.FromResult(GetInfoOffline());
		}

		public async Task<TenantSplashDTO> GetSplash()
		{
			return null;
		}
	}
}
