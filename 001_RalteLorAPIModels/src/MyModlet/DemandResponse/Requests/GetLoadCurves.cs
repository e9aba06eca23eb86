/*
 * Request for the load curves of a group in a program between two dates, shifted by a daily
 * offset. It has flags for dehumidifier-only, Wi-Fi and Zigbee devices.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class GetLoadCurves
    {
        [JsonProperty("groupName")]
        public string GroupName;

        [JsonProperty("programName")]
        public string ProgramName;

        [JsonProperty("startDate")]
        public DateTime StartDate;

        [JsonProperty("endDate")]
        public DateTime EndDate;

        [JsonProperty("loadCurveDailyOffset")]
        public TimeSpan LoadCurveDailyOffset;

        [JsonProperty("includeDehumidifierOnly")]
        public bool IncludeDehumidifierOnly;

        /// <summary>
        /// Wi-Fi and Zigbee devices stay included unless the JSON sets these flags to false.
        /// </summary>
        [JsonProperty("includeWiFi")]
        public bool IncludeWiFi = true;

        [JsonProperty("includeZigbee")]
        public bool IncludeZigbee = true;
    }
}
