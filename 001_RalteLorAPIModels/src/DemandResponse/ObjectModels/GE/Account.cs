/*
 * GE account record that holds only a user id string.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.GE
{
    public class Account
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }
    }
}
