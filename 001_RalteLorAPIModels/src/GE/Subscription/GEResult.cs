/*
 * A named result inside GEResultEvent. Unlike the other result types, numberValue is read as an
 * int here.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Subscription
{
    public class GEResult
    {            
        [JsonProperty("stringValue")]
        public string StringValue { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("numberValue")]
        public int NumberValue { get; set; }
    }
}
