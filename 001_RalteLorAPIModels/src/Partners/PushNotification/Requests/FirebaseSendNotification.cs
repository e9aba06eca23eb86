/*
 * Request sending a title and body to a named Firebase group. The two booleans choose the
 * platforms and default to false when omitted.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.Requests
{
    public class FirebaseSendNotification
    {
        [JsonProperty("firebaseGroupName")]
        public string FirebaseGroupName { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
        
        [JsonProperty("body")]
        public string Body { get; set; }
        
        [JsonProperty("sendToAndroid")]
        public bool SendToAndroid { get; set; }

        [JsonProperty("sendToIOS")]
        public bool SendToIOS { get; set; }
    }
}
