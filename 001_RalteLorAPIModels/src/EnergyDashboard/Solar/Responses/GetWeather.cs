/*
 * Weather response: a list of daily forecast points, a city and state label, and the coordinates
 * returned as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.RealTimeAnalytics.DarkSkyAPI;

namespace RalteLor.API.Models.EnergyDashboard.Solar.Responses
{
    public class GetWeather : APIResponse
    {
        /// <summary>
        /// Stays null when weather is absent, while an empty array gives an empty list.
        /// </summary>
        [JsonProperty("weather")]
        public List<DailyForecastDataPoint> Weather { get; set; }
        [JsonProperty("cityState")]
        public string CityState { get; set; }
        [JsonProperty("latitude")]
        public string Latitude { get; set; }
        [JsonProperty("longitude")]
        public string Longitude { get; set; }
    }
}
