/*
 * Response carrying geographic mapping rows for a program as a list of GeoMappingInfo under
 * geoMappingInfo.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetGeoMappingInfo : APIResponse
    {
        [JsonProperty("geoMappingInfo")]
        public List<GeoMappingInfo> GeoMappingInfo { get; set; }
    }
}
