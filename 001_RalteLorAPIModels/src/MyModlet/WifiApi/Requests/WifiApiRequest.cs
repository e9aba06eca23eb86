/*
 * Base for device requests. It holds an email, a user id and a company key, read from the email,
 * userId and key JSON keys.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class WifiApiRequest
    {
        [JsonProperty("email")]
        public string Email;

        [JsonProperty("userId")]
        public int UserId;

        [JsonProperty("key")]
        public string CompanyKey;
    }

}
