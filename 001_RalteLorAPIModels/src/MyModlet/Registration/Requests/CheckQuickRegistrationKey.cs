/*
 * The quick key to check; deserialization fails without it.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Registration.Requests {
    public class CheckQuickRegistrationKey {
        [JsonProperty("quickKey"), JsonRequired]
        public string QuickKey;
    }
}
