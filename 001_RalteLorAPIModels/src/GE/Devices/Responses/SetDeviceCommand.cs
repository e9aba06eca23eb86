/*
 * Adds only a status string to the shared GEAPIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class SetDeviceCommand : GEAPIResponse
    {
        [JsonProperty("status")]
        public string RequestStatus;
    }
}
