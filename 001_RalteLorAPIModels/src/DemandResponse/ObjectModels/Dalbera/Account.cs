/*
 * Pairs a user id with a Dalbera account, both kept as plain strings.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera
{
    public class Account
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }
        [JsonProperty("dalberaAccount")]
        public string DalberaAccount { get; set; }
    }
}
