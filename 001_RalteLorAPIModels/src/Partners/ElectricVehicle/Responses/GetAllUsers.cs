/*
 * Response listing user records, each with an id, one linked vehicle id, an email, and creation
 * and update timestamps.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Responses
{
    public class GetAllUsers : APIResponse
    {
        [JsonProperty("users")]
        public List<UserData> Users { get; set; }
    }

    /// <summary>
    /// Separate from Requests.UserData despite the shared name; this one carries the stored record
    /// rather than only an id.
    /// </summary>
    public class UserData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
        
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
        
        [JsonProperty("lastUpdatedAt")]
        public DateTime LastUpdatedAt { get; set; }
    }
}
