/*
 * APIRequest plus a DateTime window and an integer device id for searching events; unset times
 * deserialize as DateTime.MinValue and an unset id as 0.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Data.Requests
{
    #region SearchEvents
    public class SearchEvents : APIRequest
    {
        [JsonProperty(PropertyName = "startTime")]
        public DateTime StartTime { get; set; }

        [JsonProperty(PropertyName = "endTime")]
        public DateTime EndTime { get; set; }

        [JsonProperty(PropertyName = "deviceId")]
        public int DeviceId { get; set; }
    }
    #endregion
}
