/*
 * APIRequest plus the id of the device to enroll, held here as a string.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Devices.Requests
{
    public class EnrollUserDevices : APIRequest
    {
        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }
    }
}
