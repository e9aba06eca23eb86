/*
 * Dongle owner details serialized with camelCase keys. UserId and AddressId are non-nullable ints,
 * so keys missing from incoming JSON deserialize to 0, while the string fields stay null.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    /// <summary>
    /// Represents the permitted information of the requested User.
    /// </summary>
    public class UserInfo
    {
        [JsonProperty("userId")]
        public int UserId { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("companyKey")]
        public string CompanyKey { get; set; }

        [JsonProperty("authKey")]
        public string AuthKey { get; set; }

        [JsonProperty("dongleName")]
        public string DongleName { get; set; }

        [JsonProperty("addressId")]
        public int AddressId { get; set; }

        /// <summary>
        /// TimeZone is a free-form string; nothing here parses or checks it.
        /// </summary>
        [JsonProperty("timeZone")]
        public string TimeZone { get; set; }
    }
}
