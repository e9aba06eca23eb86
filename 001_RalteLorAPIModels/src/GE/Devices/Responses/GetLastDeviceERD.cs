/*
 * Latest value of one ERD for an appliance: the erd name, value and time, all as strings, with the
 * shared error fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetLastDeviceERD : GEAPIResponse
    {

        [JsonProperty("applianceId")]
        public string ApplianceId;
        [JsonProperty("erd")]
        public string ERDName;
        [JsonProperty("value")]
        public string ERDValue;
        [JsonProperty("time")]
        public string ERDTime;

    }
}
