/*
 * Response listing event definitions under the JSON key drEvents, which stays null when that key
 * is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class GetAllDREvents : APIResponse
    {
        [JsonProperty("drEvents")]
        public List<DREvent> DREvents { get; set; }
    }
}
