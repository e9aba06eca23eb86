using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Location.Requests
{
    /// <summary>
    /// Location create request. Flags tell the server which records are new or need updating.
    /// </summary>
    public class Create
    {
        /// <summary>
        /// The id is an int, as in the update request.
        /// </summary>
        [JsonProperty("locationId")]
        public int LocationId { get; set; }

        [JsonProperty("locationName")]
        public string LocationName { get; set; }

        [JsonProperty("address")]
        public AddressViewModel Address { get; set; }

        [JsonProperty("addressNeedsUpdate")]
        public bool AddressNeedsUpdate { get; set; }

        /// <summary>
        /// If address information doesn't exist in the database, set newAddressCreated to true
        /// </summary>
        [JsonProperty("newAddressCreated")]
        public bool NewAddressCreated { get; set; }

        [JsonProperty("locationNeedsUpdate")]
        public bool LocationNeedsUpdate { get; set; }

        /// <summary>
        /// If location information doesn't exist in the database, set newLocationCreated to true
        /// </summary>
        [JsonProperty("newLocationCreated")]
        public bool NewLocationCreated { get; set; }

        /// <summary>
        /// An empty address is created so Address is never null unless JSON explicitly sets it.
        /// </summary>
        public Create()
        {
            this.Address = new AddressViewModel();
        }
    }
}
