/*
 * Pairs a service profile id with the decimal price charged for it.
 */
namespace NorvoNia.Common.Dto.Finance
{
    public class ChargedServiceDto
	{
        /// <summary>
        /// Id of service profile this service related to
        /// </summary>
        public string Id { get; set; }

		public decimal Price { get; set; }
    }
}
