/*
 * Response holding alpha parameters as a two-level map of doubles under string keys, created empty
 * so an empty result serializes as {} rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses {
    public class GetAlphaParams : APIResponse {

        public GetAlphaParams() {
            UserAlphaParams = new Dictionary<string, Dictionary<string, double>>();
        }
        [JsonProperty("userAlphaParams")]
        public Dictionary<string, Dictionary<string, double>> UserAlphaParams { get; set; }
    }
}
