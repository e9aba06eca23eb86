/*
 * Request creating a push notification from a PushNotificationViewModel; the response returns the
 * new integer id.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.PushNotification.Requests
{
    public class Create
    {
        [JsonProperty("pushNotification")]
        public PushNotificationViewModel PushNotification { get; set; }
    }
}
