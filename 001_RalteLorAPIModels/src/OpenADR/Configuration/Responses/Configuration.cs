/*
 * Response carrying the OpenADR client configuration, with the same properties and JSON keys as
 * the Configure request plus the members inherited from APIResponse. Any field added to one of the
 * two classes must be added to the other to keep the shapes matching.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.OpenADR.Configuration.Responses
{
    /// <summary>
    /// Description: Response object for API 
    /// </summary>
    public class Configuration : APIResponse
    {
        /// <summary>
        /// Missing keys leave the bools false and the ints 0 on deserialization, so absent settings
        /// cannot be told apart from settings that were explicitly off.
        /// </summary>
        [JsonProperty("requireSsl")]
        public bool RequireSsl { get; set; }
        [JsonProperty("disableHostnameCheck")]
        public bool DisableHostnameCheck { get; set; }
        [JsonProperty("venName")]
        public string VenName { get; set; }
        [JsonProperty("venId")]
        public string VenId { get; set; }
        [JsonProperty("vtnId")]
        public string VtnId { get; set; }
        [JsonProperty("vtnUrl")]
        public string VtnUrl { get; set; }
        [JsonProperty("pollingInterval")]
        public int PollingInterval { get; set; }
        [JsonProperty("maxPollingFrequency")]
        public int MaxPollingFrequency { get; set; }
        [JsonProperty("marketingContext1")]
        public string MarketingContext1 { get; set; }
        [JsonProperty("marketingContext2")]
        public string MarketingContext2 { get; set; }
        [JsonProperty("marketingContext3")]
        public string MarketingContext3 { get; set; }
    }
}
