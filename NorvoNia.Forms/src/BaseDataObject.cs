/*
 * Gives each data record a new GUID string Id on construction, serialized as JSON "Id", beside a
 * separate RemoteId.
 */
using NorvoNia.Models;
using Newtonsoft.Json;
using System;

namespace NorvoNia
{
    public class BaseDataObject : ObservableObject, IBaseDataObject
    {
        public BaseDataObject()
        {
            Id = Guid.NewGuid().ToString();
        }

        public string RemoteId { get; set; }

        [JsonProperty("Id")]
        public string Id { get; set; }
    }
}
