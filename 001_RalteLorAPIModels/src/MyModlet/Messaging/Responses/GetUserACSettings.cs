/*
 * AC settings response extending APIResponse with a ClientSmartACSettings field serialized under
 * the JSON key smartACSettings.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    public class GetUserACSettings : APIResponse
    {
        [JsonProperty("smartACSettings")]
        public ClientSmartACSettings SmartACSettings;
    }
}
