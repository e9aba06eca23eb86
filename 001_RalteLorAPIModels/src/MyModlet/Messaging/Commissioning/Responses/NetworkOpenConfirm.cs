/*
 * Network-open-confirm response extending APIResponse with an NwkOpenConfirmData message and its
 * SubType under data.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class NetworkOpenConfirm : APIResponse
    {
        [JsonProperty("data")]
        public NwkOpenConfirmData Data;
    }
}
