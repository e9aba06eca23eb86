/*
 * Body sent to Firebase to deliver one notification to the target in To, with the title and body
 * nested in NotificationData.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.FirebaseRequests
{
    public class SendNotification
    {
        [JsonProperty("to")]
        public string To { get; set; }

        [JsonProperty("notification")]
        public NotificationData Notification { get; set; }

        public class NotificationData
        {
            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("body")]
            public string Body { get; set; }
        }
    }
}
