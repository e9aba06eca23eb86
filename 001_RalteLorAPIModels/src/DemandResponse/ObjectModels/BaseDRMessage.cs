/*
 * Abstract message carried by an event: an id, a type string, a subject and a body, plus the send
 * flag documented below. The vendor DRMessage classes shown derive from it and add nothing but an
 * empty constructor.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels
{
    public abstract class BaseDRMessage
    {
        [JsonProperty("messageId")]
        public int MessageId { get; set; }
        [JsonProperty("messageType")]
        public string MessageType { get; set; }
        /// <summary>
        /// Flag sent with the message naming whether RalteLor sends it.
        /// </summary>
        [JsonProperty("ralteLorSendMessage")]
        public bool RalteLorSendMessage { get; set; }
        [JsonProperty("messageSubject")]
        public string MessageSubject { get; set; }
        [JsonProperty("messageBody")]
        public string MessageBody { get; set; }
    }
}
