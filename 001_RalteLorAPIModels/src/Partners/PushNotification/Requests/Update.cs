/*
 * Request replacing the push notification with the given id by the values in the nested view
 * model.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.PushNotification.Requests
{
    public class Update
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("pushNotification")]
        public PushNotificationViewModel PushNotification { get; set; }
    }
}
