/*
 * A two-field JSON body. JsonRequired makes Newtonsoft.Json throw when either key is absent on
 * read or null on write.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Requests;

namespace RalteLor.API.Models.GE.Auth.Requests
{
    public class GetRefreshedToken
    {
        [JsonProperty("emailAddress"), JsonRequired]
        public string EmailAddress;
        [JsonProperty("programName"), JsonRequired]
        public string ProgramName;
    }
}
