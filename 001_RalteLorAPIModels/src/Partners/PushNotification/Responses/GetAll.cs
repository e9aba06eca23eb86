/*
 * Response returning push notifications as a list of view models; the view model has no id field,
 * so entries carry no ids.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class GetAll : APIResponse
    {
        [JsonProperty("pushNotifications")]
        public List<PushNotificationViewModel> PushNotifications { get; set; }
    }
}
