/*
 * Name, email and user id of a person on a rewards order, read from camelCase JSON keys; UserId
 * stays 0 when absent.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class OrderPersona
    {
        #region Properties

        [JsonProperty("firstName")]
        public string FirstName;

        [JsonProperty("lastName")]
        public string LastName;

        [JsonProperty("email")]
        public string Email;

        [JsonProperty("userId")]
        public int UserId;
        #endregion
    }
}
