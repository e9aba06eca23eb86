/*
 * Request body with a required device field, and deserialization fails when it is missing or null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class Create
    {
        [JsonProperty("device"), JsonRequired]
        public CreateDeviceViewModel Device;
    }
}
