/*
 * Response listing devices' last reading times, read from the required JSON key
 * defaultDeviceTypes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;


namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class DeviceLastReadingTimeGetAll : APIResponse
    {
        [JsonProperty("defaultDeviceTypes"), JsonRequired]
        public List<DeviceLastReadingTimeViewModel> DeviceLastReadingTimes;
    }
}
