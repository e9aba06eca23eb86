/*
 * Response returning one user profile as a UserProfileViewModel under the key user.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.UserProfile.Responses
{
    public class Get : APIResponse
    {
        [JsonProperty("user")]
        public UserProfileViewModel User { get; set; }
    }
}
