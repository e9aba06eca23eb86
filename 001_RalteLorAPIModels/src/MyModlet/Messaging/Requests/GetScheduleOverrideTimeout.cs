/*
 * Schedule override timeout request body keyed only by userId, which is 0 when missing.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Requests
{
    public class GetScheduleOverrideTimeout
    {

        [JsonProperty("userId")]
        public int UserId { get; set; }

    }
}
