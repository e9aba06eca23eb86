/*
 * Body sent to Firebase to manage a notification group; its keys are snake_case, unlike the
 * camelCase used by the app's own models.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.FirebaseRequests
{
    public class CreateNotificationGroup
    {
        [JsonProperty("operation")]
        public string Operation { get; set; }

        [JsonProperty("notification_key_name")]
        public string NotificationKeyName { get; set; }

        [JsonProperty("registration_ids")]
        public List<string> RegistrationIds { get; set; }
    }
}
