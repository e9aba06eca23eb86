/*
 * Request to pull Sytavio zip codes for a provider id. The zip codes come wrapped in a definition
 * that pairs a state code with an array of zip strings.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common;

namespace RalteLor.API.Models.DemandResponse.Program.Requests
{
    public class PullSytavioZipCodes
    {
        [JsonProperty("providerId")]
        public string ProviderId { get; set; }
        [JsonProperty("zipCodeDef")]
        public ZipCodeDef ZipCodeDefinition { get; set; }
    }
    public class ZipCodeDef
    {
        [JsonProperty("stateCode")]
        public string StateCode { get; set; }
        [JsonProperty("zipCodes")]
        public string[] ZipCodes { get; set; }


    }
}
