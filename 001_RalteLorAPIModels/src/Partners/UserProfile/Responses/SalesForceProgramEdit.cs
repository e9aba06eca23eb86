/*
 * Response to a program edit, returning a user profile view model under the key user.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.UserProfile.Responses
{
    public class SalesForceProgramEdit : APIResponse
    {
        [JsonProperty("user")]
        public UserProfileViewModel User { get; set; }
    }
}
