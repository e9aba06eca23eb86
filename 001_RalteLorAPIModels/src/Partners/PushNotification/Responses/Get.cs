/*
 * Response returning one push notification as a PushNotificationViewModel under pushNotification.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class Get : APIResponse
    {
        [JsonProperty("pushNotification")]
        public PushNotificationViewModel PushNotification { get; set; }
    }
}
