/*
 * Response describing one user: id, linked vehicle id, email and record timestamps. These are the
 * same fields as a GetAllUsers entry, plus whatever APIResponse adds.
 */
using System;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Responses
{
    public class GetUserData : APIResponse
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
