/*
 * Response adding a registration time read from registrationDate into a public field; a missing
 * key leaves it at DateTime.MinValue.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using System;

namespace RalteLor.API.Models.DemandResponse.User.Responses
{
    public class RegisterForDR : APIResponse
    {
        [JsonProperty("registrationDate")]
        public DateTime RegistrationDate;
    }
}
