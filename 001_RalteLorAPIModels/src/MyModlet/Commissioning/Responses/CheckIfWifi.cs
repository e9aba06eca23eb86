/*
 * Response carrying Wi-Fi information under the key wifiInfo, alongside the common APIResponse
 * fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Commissioning.Responses
{
    public class CheckIfWifi : APIResponse
    {
        [JsonProperty("wifiInfo")]
        public WifiInfoViewModel WifiInfo;
    }
}
