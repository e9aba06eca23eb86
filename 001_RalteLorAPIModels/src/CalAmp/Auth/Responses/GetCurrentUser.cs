/*
 * Current-user lookup response: "response" holds a "results" list whose items each wrap one user
 * from the Auth view models.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.CalAmp.Auth.ViewModels;

namespace RalteLor.API.Models.CalAmp.Auth.Responses
{
    public class GetCurrentUser
    {
        [JsonProperty(PropertyName = "response")]
        public GetCurrentUserResponseViewModel Response
        {
            get; set;
        }
    }

    public class GetCurrentUserResponseViewModel
    {
        [JsonProperty(PropertyName = "results")]
        public List<ResultsViewModel> Results
        {
            get; set;
        }
    }
}
