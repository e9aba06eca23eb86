/*
 * Request deleting the push notification with the given integer id.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.Requests
{
    public class Delete
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
