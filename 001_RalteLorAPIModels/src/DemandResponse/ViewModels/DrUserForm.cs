/*
 * One user's account, contact, name, zip code and device details for group membership.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DrUserForm
    {
        /// <summary>
        /// JsonRequired makes Newtonsoft throw a JsonSerializationException when
        /// salesForceAccountId is missing or null; every other member may be absent and stays null.
        /// </summary>
        [JsonRequired]
        [JsonProperty("salesForceAccountId")]
        public string SalesForceAccountId { get; set; }
        [JsonProperty("salesForceEmail")]
        public string SalesForceEmail { get; set; }
        [JsonProperty("technologyEmail")]
        public string TechnologyEmail { get; set; }
        [JsonProperty("altEmail")]
        public string AltEmail { get; set; }
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        /// <summary>
        /// Devices is a list of plain strings kept beside the single MacAddress, and nothing here
        /// relates the two.
        /// </summary>
        [JsonProperty("devices")]
        public List<string> Devices { get; set; }
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
    }
}
