/*
 * Profile update carrying a string-to-string options map and two picture members,
 * ProfilePictureBytes and ProfilePictureUrl, both of which are strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Rewards.API.User.Requests
{
    public class UpdateProfileData
    {
        [JsonProperty("options")]
        public Dictionary<string,string> Options { get; set; }
        [JsonProperty("profilePictureBytes")]
        public string ProfilePictureBytes { get; set; }
        [JsonProperty("profilePictureUrl")]
        public string ProfilePictureUrl { get; set; }
    }
}
