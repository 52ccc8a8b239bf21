/*
 * Minimal customer shapes in this namespace: the client sends names, birth date and id, and the
 * server's reply adds username and phone, plus LastPlayedTime inherited from DbCustomerData.
 */
using System;
using NorvoNia.Framework;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto
{
	public class CustomerInfoFromClient
	{
		public string FirstName { get; set; }
		public string LastName  { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Id { get; set; }
	}

	public class CustomerInfoFromServer : DbCustomerData
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public DateTime? BirthDate { get; set; }

		public string Id { get; set; }
		public string Username { get; set; }
		public string PhoneNumber { get; set; }
    }

	public class DbCustomerData
	{
		public DateTime? LastPlayedTime { get; set; }
	}
}
