/*
 * Adds only the appId string to the shared GEAPIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetAppInfo : GEAPIResponse
    {
        [JsonProperty("appId")]
        public string AppId;
    }
}
