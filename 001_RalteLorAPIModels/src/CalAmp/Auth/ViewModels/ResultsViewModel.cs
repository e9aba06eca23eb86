/*
 * One result item holding the user under the "user" member.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Auth.ViewModels
{
    public class ResultsViewModel
    {
        [JsonProperty(PropertyName = "user")]
        public UserViewModel User { get; set; }

    }
}
