/*
 * Request carrying a required device view model under the key device.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class Update
    {
        [JsonProperty("device"), JsonRequired]
        public DeviceViewModel Device;
    }
}
