/*
 * Holds the JSON fields for updating a location and its address, read by their camel-case keys. An
 * id missing from the JSON stays 0.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Location.Requests
{
    public class Update
    {
        [JsonProperty("locationId")]
        public int LocationId;

        [JsonProperty("locationName")]
        public string LocationName;

        [JsonProperty("addressId")]
        public int AddressId;

        [JsonProperty("addressName")]
        public string AddressName;
    }
}
