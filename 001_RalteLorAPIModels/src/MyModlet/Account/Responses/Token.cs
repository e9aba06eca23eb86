/*
 * Token response read from JSON, including the dotted .issued and .expires keys. When the reply
 * holds an error key, its text lands in Error beside the APIResponse fields.
 */
using System;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Account.Responses
{
    public class Token : APIResponse
    {
        [JsonProperty("access_token")]
        public string accessToken;

        [JsonProperty("expires_in")]
        public int expiresIn;

        [JsonProperty("userName")]
        public string userName;

        [JsonProperty(".issued")]
        public DateTime issued;

        [JsonProperty(".expires")]
        public DateTime expires;

        [JsonProperty("error")]
        public string Error;
    }
}
