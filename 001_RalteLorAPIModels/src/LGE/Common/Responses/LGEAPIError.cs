/*
 * Holds the request text, a message and an ErrorType code, which Newtonsoft.Json accepts as either
 * a number or a member name.
 */
using Newtonsoft.Json;
using static RalteLor.API.Models.LGE.Infrastructure.Definitions;

namespace RalteLor.API.Models.LGE.Common.Responses
{
    public class LGEAPIError
    {
        [JsonProperty("request")]
        public string Request;
        [JsonProperty("code")]
        public ErrorType Code;
        [JsonProperty("message")]
        public string Message;
    }
}
