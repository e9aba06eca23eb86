/*
 * Event payload grouping event, message and group parts. The message part, a subject and body
 * pair, is declared beside it.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.LGE.Common
{
    public class LGEDREvent
    {
        [JsonProperty("event")]
        public LGEDREventInfo EventInfo;
        [JsonProperty("message")]
        public LGEDRMessageInfo MessageInfo;
        [JsonProperty("group")]
        public LGEDRGroupInfo GroupInfo;
    }

    public class LGEDRMessageInfo
    {
        [JsonProperty("subject")]
        public string Subject;
        [JsonProperty("body")]
        public string Body;
    }
}
