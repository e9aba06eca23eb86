/*
 * Response adding an unregistration time read from unregistrationDate into a public field; a
 * missing key leaves it at DateTime.MinValue.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using System;

namespace RalteLor.API.Models.DemandResponse.User.Responses
{
    public class UnregisterForDR : APIResponse
    {
        [JsonProperty("unregistrationDate")]
        public DateTime UnregistrationDate;
    }
}
