/*
 * Response carrying NetworkMappingInfo rows, whose network, date, cohort and count fields are
 * defined in that view model.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetNetworkMappingInfo : APIResponse
    {
        [JsonProperty("networkMappingInfo")]
        public List<NetworkMappingInfo> NetworkMappingInfo { get; set; }
    }
}
