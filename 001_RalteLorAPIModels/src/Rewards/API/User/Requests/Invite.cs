/*
 * Invite request holding a list of email addresses under the key emailAddresses.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace RalteLor.API.Models.Rewards.API.User.Requests
{
    public class Invite
    {
        [JsonProperty("emailAddresses")]
        public List<string> EmailAddresses { get; set; }
    }
}
