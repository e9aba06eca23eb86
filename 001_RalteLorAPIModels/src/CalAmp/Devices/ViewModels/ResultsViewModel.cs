/*
 * One listing item wrapping the device under the "device" member.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Devices.ViewModels
{
    public class ResultsViewModel
    {
        [JsonProperty(PropertyName = "device")]
        public DeviceViewModel Device { get; set; }
    }
}
