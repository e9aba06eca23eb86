/*
 * A name and value pair, both strings, sent in the data list of a SetDeviceCommand request.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceCommandParameter
    {
        [JsonProperty("name")]
        public string CommandParameterName;
        [JsonProperty("value")]
        public string CommandParameterValue;
    }
}
