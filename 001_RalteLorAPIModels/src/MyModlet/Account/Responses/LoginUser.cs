/*
 * Login response that adds a user profile to the common APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Authorization.Responses;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Account.Responses
{
    public class LoginUser : APIResponse
    {
        [JsonProperty("userProfile")]
        [JsonRequired]
        public UserProfile UserProfile;

        /// <summary>
        /// Starting with an empty profile keeps UserProfile non-null before JSON fills it.
        /// </summary>
        public LoginUser()
        {
            this.UserProfile = new UserProfile();
        }
    }
}
