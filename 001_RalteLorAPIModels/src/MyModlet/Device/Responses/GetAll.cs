/*
 * Response listing device view models under the optional JSON key devices, which stays null when
 * that key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class GetAll : APIResponse
    {
        [JsonProperty("devices")]
        public List<DeviceViewModel> Devices;
    }
}
