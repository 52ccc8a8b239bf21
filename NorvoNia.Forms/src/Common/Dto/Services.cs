/*
 * Two export envelopes with status, code, count, version and export fields around an untyped item
 * list; JsonExportList differs from JsonExportA only by the key field.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorvoNia.Common.Dto
{
	public class JsonExportList
	{
		/// <summary>
		/// Because the items are typed as object, Newtonsoft deserializes each one as a JObject
		/// rather than as a typed DTO.
		/// </summary>
		public IEnumerable<object> list { get; set; } // IEnumerable<ProductDTO>
		public string status  { get; set; } // OK
		public string code  { get; set; } // 200
		public int count  { get; set; } // 1
		public double version { get; set; } // 1.4
		public double export { get; set; } // 1.2
		public string key { get; set; } // URL ключа на сервере
	}

	public class JsonExportA
	{
		public IEnumerable<object> list { get; set; } // IEnumerable<ProductDTO>
		public string status  { get; set; } // OK
		public string code  { get; set; } // 200
		public int count  { get; set; } // 1
		public double version { get; set; } // 1.4
		public double export { get; set; } // 1.2
	}
}
