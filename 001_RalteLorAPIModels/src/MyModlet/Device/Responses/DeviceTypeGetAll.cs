/*
 * Response with two required lists of device types, one for default types and one for user types;
 * each key must be present and non-null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class DeviceTypeGetAll : APIResponse
    {
        [JsonProperty("defaultDeviceTypes"), JsonRequired]
        public List<DeviceTypeViewModel> DefaultDeviceTypes;
        [JsonProperty("userDeviceTypes"), JsonRequired]
        public List<DeviceTypeViewModel> UserDeviceTypes;
    }
}
