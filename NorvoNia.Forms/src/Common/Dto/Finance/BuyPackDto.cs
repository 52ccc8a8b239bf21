/*
 * Describes a purchasable pack: title, decimal price, description, legal text, priority and a
 * Disabled flag.
 */
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.Finance
{
	public class BuyPackDto
	{
		public string Id { get; set; }

		public string Title { get; set; }

		public decimal Price { get; set; }
		
		public string Description { get; set; }

		public string LegalInfo { get; set; }
			
		public int Priority { get; set; }
			
		public bool Disabled { get; set; }
	}
}
