/*
 * Device listing response for an account: "response" holds a "results" list whose items each wrap
 * one device.
 */
using System.Collections.Generic;
using RalteLor.API.Models.CalAmp.Devices.ViewModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Devices.Responses
{
    public class GetDevicesByAccountId
    {
        [JsonProperty(PropertyName = "response")]
        public DeviceResponseViewModel Response
        {
            get; set;
        }
    }

    public class DeviceResponseViewModel
    {
        [JsonProperty(PropertyName = "results")]
        public List<ResultsViewModel> Results
        {
            get; set;
        }
    }
}
