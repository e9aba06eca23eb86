/*
 * Request body that sets up the OpenADR client link: SSL and hostname-check flags, the VEN and VTN
 * identities, the VTN URL, polling settings and three marketing context strings. Each property is
 * bound to a camelCase JSON key through JsonProperty.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.OpenADR.Configuration.Requests
{
    /// <summary>
    /// Description: Configure request object 
    /// </summary>
    public class Configure
    {
        /// <summary>
        /// Both flags default to false when their keys are missing from the JSON.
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
        /// <summary>
        /// The two polling values are plain ints. The model fixes no unit and no lower bound, so 0
        /// or negative values pass through as given.
        /// </summary>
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
