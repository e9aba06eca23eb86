using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.LGE
{
    /// <summary>
    /// LGE account, whose members are public fields rather than properties.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// JSON name is "userID", unlike the "userId" used by the GE and Dalbera accounts.
        /// </summary>
        [JsonProperty("userID")]
        public string UserID;
        [JsonProperty("firstName")]
        public string FirstName;
        [JsonProperty("lastName")]
        public string LastName;
        [JsonProperty("country")]
        public string Country;
        [JsonProperty("countryName")]
        public string CountryName;
        [JsonProperty("age")]
        public int Age;
    }
}
