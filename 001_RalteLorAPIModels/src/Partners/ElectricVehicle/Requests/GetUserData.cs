/*
 * Request identifying a single electric-vehicle user by id.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Requests
{
    public class GetUserData
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
