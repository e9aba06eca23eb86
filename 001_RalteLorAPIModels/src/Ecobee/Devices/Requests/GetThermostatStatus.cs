/*
 * Request naming one device by id, sent under deviceId along with the APIRequest base members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.DemandResponse.Common.Requests;
using RalteLor.API.Models.Ecobee.Common;

namespace RalteLor.API.Models.Ecobee.Devices.Requests
{
    public class GetThermostatStatus : APIRequest
    {
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
    }
}
