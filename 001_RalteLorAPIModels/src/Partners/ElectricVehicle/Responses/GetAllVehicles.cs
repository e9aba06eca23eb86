/*
 * Response listing vehicle records, each holding a list of linked users as plain strings plus
 * creation and update times.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Responses
{
    public class GetAllVehicles : APIResponse
    {
        [JsonProperty("vehicles")]
        public List<VehicleData> Vehicles { get; set; }
    }

    /// <summary>
    /// Shares its name with Requests.VehicleData but has no name, make or model; it records linked
    /// users and timestamps instead.
    /// </summary>
    public class VehicleData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("users")]
        public List<string> Users { get; set; }
        
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
        
        [JsonProperty("lastUpdatedAt")]
        public DateTime LastUpdatedAt { get; set; }
    }
}
