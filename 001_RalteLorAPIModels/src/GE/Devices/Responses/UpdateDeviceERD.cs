/*
 * Same shape as the SetDeviceCommand reply: one status string plus the shared fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class UpdateDeviceERD : GEAPIResponse
    {
        [JsonProperty("status")]
        public string RequestStatus;
    }
}
