/*
 * JSON shape of a user with a registration key, role, programs and nested rewards and settings
 * objects. The rewards settings are optional while UserSettings is required, so its own required
 * keys must all be present too.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class UserViewModel
    {
        [JsonRequired, JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonRequired, JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonRequired, JsonProperty("email")]
        public string Email { get; set; }

        [JsonRequired, JsonProperty("regKey")]
        public string RegKey { get; set; }

        [JsonRequired, JsonProperty("role")]
        public string Role { get; set; }

        [JsonProperty("isWifi")]
        public bool IsWifi { get; set; }

        /// <summary>
        /// Not required, so it may be absent and left null.
        /// </summary>
        [JsonProperty("programs")]
        public List<string> Programs { get; set; }

        [JsonProperty("rewardsProgramSettings")]
        public RewardsProgramViewModel RewardsProgramSettings { get; set; }

        [JsonRequired, JsonProperty("userSettings")]
        public UserSettingsViewModel UserSettings { get; set; }
    }
}
