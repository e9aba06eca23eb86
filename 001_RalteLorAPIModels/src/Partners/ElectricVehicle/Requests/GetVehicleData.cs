/*
 * Request for one vehicle by id, written under a capitalised "Id" key; Newtonsoft matches names
 * case-insensitively when reading.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Requests
{
    public class GetVehicleData
    {
        [JsonProperty("Id")]
        public string Id { get; set; }
    }
}
