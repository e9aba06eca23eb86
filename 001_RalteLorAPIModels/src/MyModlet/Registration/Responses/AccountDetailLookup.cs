using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Registration.Responses {
    /// <summary>
    /// Account details returned for a lookup. All members are string fields that are null when
    /// absent.
    /// </summary>
    public class AccountDetailLookup : APIResponse {
        [JsonProperty("firstName")]
        public string FirstName;

        [JsonProperty("lastName")]
        public string LastName;

        [JsonProperty("emailAddress")]
        public string EmailAddress;
        [JsonProperty("street")]
        public string Street;

        [JsonProperty("city")]
        public string City;

        [JsonProperty("state")]
        public string State;

        [JsonProperty("country")]
        public string Country;

        [JsonProperty("postalCode")]
        public string PostalCode;

        [JsonProperty("programName")]
        public string ProgramName;

        //This is used for consenting - this method will also validate if the key is one time and still valid.
        [JsonProperty("registrationKey")]
        public string RegistrationKey;
    }
}
