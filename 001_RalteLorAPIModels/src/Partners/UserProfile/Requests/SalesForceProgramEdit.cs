/*
 * Request setting the program name on the profile of the named user.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.UserProfile.Requests
{
    public class SalesForceProgramEdit
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("programName")]
        public string ProgramName { get; set; }
    }
}
