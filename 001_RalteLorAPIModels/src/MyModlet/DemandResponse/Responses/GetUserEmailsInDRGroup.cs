/*
 * Response listing the email addresses of a group's users under the JSON key emails.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class GetUserEmailsInDRGroup : APIResponse
    {
        [JsonProperty("emails")]
        public List<string> Emails;
    }
}
