/*
 * Request that stores a user together with one vehicle by nesting a UserData object and a
 * VehicleData object in one body.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Requests
{
    public class StoreUserVehicleData
    {
        [JsonProperty("userData")]
        public UserData UserData { get; set; }

        [JsonProperty("vehicleData")]
        public VehicleData VehicleData { get; set; }
    }

    /// <summary>
    /// Distinct from the Responses.UserData type of the same name; code that imports both
    /// namespaces must qualify which one it means.
    /// </summary>
    public class UserData
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class VehicleData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }
    }
}
