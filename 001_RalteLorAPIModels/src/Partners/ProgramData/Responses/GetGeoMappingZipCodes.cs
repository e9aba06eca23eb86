/*
 * Response listing zip codes as plain strings, serialized under zipCodes even though the property
 * is named GeoMappingZipCodes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetGeoMappingZipCodes : APIResponse
    {
        [JsonProperty("zipCodes")]
        public List<string> GeoMappingZipCodes { get; set; }
    }
}
