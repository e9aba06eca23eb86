/*
 * Response for one vehicle: its id, the strings of users linked to it, and creation and update
 * times. These match a GetAllVehicles entry, plus what APIResponse adds.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Responses
{
    public class GetVehicleData : APIResponse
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
