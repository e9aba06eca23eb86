/*
 * Request naming the DR group whose user emails are wanted.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class GetUserEmailsInDRGroup
    {
        [JsonProperty("groupName")]
        public string GroupName;
    }
}
