/*
 * Request editing a user profile by sending a whole UserProfileViewModel.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.UserProfile.Requests
{
    public class Edit
    {
        [JsonProperty("user")]
        public UserProfileViewModel User { get; set; }
    }
}
