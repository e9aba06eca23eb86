/*
 * Delete request that names the achievement through the JSON key name.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Rewards.API.Achievement.Requests
{
    public class Delete
    {
        [JsonProperty( "name" )]
        public string Name { get; set; }
    }
}
