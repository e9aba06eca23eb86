/*
 * Response adding a registration time read from registeredAt into a public field; a missing key
 * leaves it at DateTime.MinValue.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.User.Responses
{
    public class CheckDRRegistration : APIResponse
    {
        [JsonProperty("registeredAt")]
        public System.DateTime RegistrationDate;
    }
}
