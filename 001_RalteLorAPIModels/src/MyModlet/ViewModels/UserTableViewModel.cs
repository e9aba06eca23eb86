/*
 * One row of a user listing: identity, modlet, dongle and device counts, role, last login and a
 * schedule override timeout. All members except last name and role are JsonRequired.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    
    public class UserTableViewModel
    {
        [JsonRequired, JsonProperty("userId")]
        public int UserId { get; set; }

        [JsonRequired, JsonProperty("email")]
        public string Email { get; set; }

        [JsonRequired, JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonRequired, JsonProperty("modletCount")]
        public int ModletCount { get; set; }

        [JsonRequired, JsonProperty("dongleCount")]
        public int DongleCount { get; set; }

        [JsonRequired, JsonProperty("deviceCount")]
        public int DeviceCount { get; set; }

        [JsonProperty("role")]
        public string Role { get; set; }

        /// <summary>
        /// Held as a string, so its format comes from whatever code fills it, not from the
        /// serializer.
        /// </summary>
        [JsonRequired, JsonProperty("lastLoginDate")]
        public string LastLoginDate { get; set; }

        [JsonRequired, JsonProperty("scheduleOverrideTimeOut")]
        public ScheduleOverrideAcknowledgedItem SchedOverrideTimeOut { get; set; }
    }
}
