/*
 * Firebase reply to group creation, carrying the returned notification key.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.FirebaseResponses
{
    public class CreateNotificationGroup
    {
        [JsonProperty("notification_key")]
        public string NotificationKey { get; set; }
    }
}
