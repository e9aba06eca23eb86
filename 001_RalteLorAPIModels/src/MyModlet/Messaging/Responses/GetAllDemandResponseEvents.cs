/*
 * Response that carries demand response event packets under the demandResponseEvents key. Each
 * packet groups up to four events for one device in fixed slots.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    public class GetAllDemandResponseEvents : APIResponse
    {
        [JsonProperty("demandResponseEvents")]
        public List<WifiApi.ObjectModels.ClientThermostattedDREventPacket> DemandResponseEvents { get; set; }
    }
}
