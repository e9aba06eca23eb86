/*
 * Email address to validate; the utility-customer flag is nullable, so an omitted value stays null
 * rather than becoming false.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Registration.Requests {
    public class ValidateEmail {
        [JsonProperty("emailAddress"), JsonRequired]
        public string EmailAddress { get; set; }

        [JsonProperty("isUtilityCustomer")] 
        public bool? IsUtilityCustomer { get; set; }
    }
}
