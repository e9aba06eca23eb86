/*
 * JSON shape of a location with its address and the modlets, devices and users attached to it.
 * Every member is JsonRequired, so Newtonsoft deserialization fails if any key is missing or null.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class LocationViewModel
    {
        [JsonRequired, JsonProperty("id")]
        public int Id;

        [JsonRequired, JsonProperty("name")]
        public string Name;

        [JsonRequired, JsonProperty("address")]
        public AddressViewModel Address;

        /// <summary>
        /// Counts are separate fields; nothing here keeps them equal to the matching list lengths.
        /// </summary>
        [JsonRequired, JsonProperty("numberOfModlets")]
        public int NumberOfModlets;

        [JsonRequired, JsonProperty("modletIds")]
        public List<int> ModletIds;

        [JsonRequired, JsonProperty("numberOfDevices")]
        public int NumberOfDevices;

        [JsonRequired, JsonProperty("deviceIds")]
        public List<int> DeviceIds;

        [JsonRequired, JsonProperty("numberOfUsers")]
        public int NumberOfUsers;

        [JsonRequired, JsonProperty("userEmails")]
        public List<string> UserEmails;

        /// <summary>
        /// Address starts as an empty object, so it is not null before being filled.
        /// </summary>
        public LocationViewModel()
        {
            this.Address = new AddressViewModel();
        }
    }
}
