/*
 * Describes a user of the service and the account it belongs to. The account here is a link-style
 * reference with href, rel, title and status, not the full account record with addresses and
 * timestamps.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.CalAmp.Auth.ViewModels
{
    public class UserViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Resolves to the AccountViewModel in this file, not the one in the Account view models.
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public AccountViewModel Account { get; set; }

        /// <summary>
        /// Missing dates stay DateTime.MinValue; a JSON null for them throws during
        /// deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "activationDate")]
        public DateTime ActivationDate { get; set; }

        [JsonProperty(PropertyName = "CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [JsonProperty(PropertyName = "lastModifiedOn")]
        public DateTime LastModifiedOn { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
    }
    public class AccountViewModel
    {
        [JsonProperty(PropertyName = "href")]
        public string Href { get; set; }

        [JsonProperty(PropertyName = "rel")]
        public string Rel { get; set; }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
