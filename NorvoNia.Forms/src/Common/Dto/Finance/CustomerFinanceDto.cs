/*
 * Holds a wallet's decimal balance plus the SubPack title and its nullable expiry.
 */
using System;

namespace NorvoNia.Common.Dto.Finance
{
    public class CustomerFinanceDto
    {
        public decimal Balance { get; set; }
        
        public string SubPackTitle { get; set; }
        
        public DateTime? SubPackExpires { get; set; }
    }
}
