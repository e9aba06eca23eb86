/*
 * Request for charging data of one vehicle and user between two UTC dates.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Requests {
    public class GetChargingData {
        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }
        
        
        [JsonProperty("userId")]
        public string UserId { get; set; }
        
        /// <summary>
        /// Non-nullable DateTime, so if the JSON omits it the value stays DateTime.MinValue instead
        /// of failing.
        /// </summary>
        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }
        
        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }
    }
}
