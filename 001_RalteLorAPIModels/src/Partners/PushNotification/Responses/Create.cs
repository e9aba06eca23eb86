/*
 * Response to creating a push notification, returning the integer id assigned to it.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class Create : APIResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
