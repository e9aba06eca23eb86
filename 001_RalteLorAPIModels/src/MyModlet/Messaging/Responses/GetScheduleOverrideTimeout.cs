/*
 * Response with a nullable timeout, which is written as null when unset.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    public class GetScheduleOverrideTimeout : APIResponse
    {
        [JsonProperty("timeout")] public int? Timeout { get; set; }
    }
}
