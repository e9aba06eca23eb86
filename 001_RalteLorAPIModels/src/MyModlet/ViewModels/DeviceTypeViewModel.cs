/*
 * Device type payload; Required.Always makes Json.NET throw JsonSerializationException when any of
 * the three keys is missing or null.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class DeviceTypeViewModel
    {
        [JsonProperty("id", Required = Required.Always)]
        public int Id;

        [JsonProperty("name", Required = Required.Always)]
        public string Name;

        [JsonProperty("userDefinedType", Required = Required.Always)]
        public bool UserDefinedType;
    }
}
