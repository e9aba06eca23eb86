/*
 * The key to check, which is required, and an optional program name that stays null if absent.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Registration.Requests {
    public class CheckRegistrationKey {
        [JsonProperty("key"), JsonRequired]
        public string Key;

        [JsonProperty("programName")]
        public string ProgramName;
    }
}
