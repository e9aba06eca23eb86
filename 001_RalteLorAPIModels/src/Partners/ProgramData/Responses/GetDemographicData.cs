/*
 * Response carrying a program's demographic data as a list of DemographicData entries under
 * demographicData.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetDemographicData : APIResponse
    {
        [JsonProperty("demographicData")]
        public List<DemographicData> DemographicData { get; set; }
    }
}
