/*
 * Request creating a Firebase group for a program from a list of user emails, named by
 * NotificationKeyName.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.PushNotification.Requests
{
    public class FirebaseGroupCreate
    {
        [JsonProperty("salesForceProgram")]
        public string SalesForceProgram { get; set; }

        [JsonProperty("notificationKeyName")]
        public string NotificationKeyName { get; set; }
        
        [JsonProperty("emails")]
        public List<string> Emails { get; set; }
    }
}
