/*
 * Response listing partner user profiles under the JSON key "users".
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Partners.ViewModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.Admin.Responses
{
    public class UserProfileGetAll : APIResponse
    {
        [JsonProperty("users")]
        public List<UserProfileViewModel> Users { get; set; }
    }
}
