using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.ObjectModels
{
    /// <summary>
    /// Represents a system user.
    /// </summary>
    public class CognitoUser
    {
        /// <summary>
        /// List of attributes.
        /// </summary>
        [JsonProperty("attributes")]
        public List<Object> Attributes { get; set; }
        /// <summary>
        /// Indicates if the user account is enabled or not.
        /// </summary>
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }
        /// <summary>
        /// Multi-factor authentication options of the system user.
        /// </summary>
        [JsonProperty("mfaOptions")]
        public List<Object> MFAOptions { get; set; }
        /// <summary>
        /// The creation date of the system user.
        /// </summary>
        [JsonProperty("userCreateDate")]
        public DateTime UserCreateDate { get; set; }
        /// <summary>
        /// The modified date of the system user.
        /// </summary>
        [JsonProperty("userLastModifiedDate")]
        public DateTime UserLastModifiedDate { get; set; }
        /// <summary>
        /// The username of the system user.
        /// </summary>
        [JsonProperty("username")]
        public string Username { get; set; }
        /// <summary>
        /// The userStatus of the system user.
        /// -----------------------------------------------------------
        /// A user status value can be one of the following:
        /// "UNCONFIRMED":
        ///     The user was created, but not confirmed.
        /// "CONFIRMED":
        ///     The user has been confirmed.
        /// "ARCHIVED":
        ///     The user is no longer active.
        /// "COMPROMISED":
        ///     The user is disabled due to a potential security threat.
        /// "UNKNOWN":
        ///     The user status is not known.
        /// "RESET_REQUIRED":
        ///     The user is confirmed, but the user must request a code and reset his or her password before he or she can sign in.
        /// "FORCE_CHANGE_PASSWORD":
        ///     The user is confirmed, but the user must change his or her password the next time he or she signs in.
        /// </summary>
        [JsonProperty("userStatus")]
        public string UserStatus { get; set; }
    }
    /// <summary>
    /// Represents a user's custom view of all their attributes.
    /// </summary>
    /// <remarks> 
    /// These attributes are typed as strings because that is how AWS wants
    /// it and we are not altering any functionality since they all come back as strings.
    /// </remarks>
    public class User
    {
        /// <summary>
        /// The email address of the system User.
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }
        /// <summary>
        /// The first name of the system User.
        /// </summary>
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        /// <summary>
        /// The last name of the system User.
        /// </summary>
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        /// <summary>
        /// Title of the system User.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }
        /// <summary>
        /// Company of the system User.
        /// </summary>
        [JsonProperty("company")]
        public string Company { get; set; }
        /// <summary>
        /// Phone number of the system User.
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }
        /// <summary>
        /// Address of the system User.
        /// </summary>
        [JsonProperty("serviceAddress")]
        public string ServiceAddress { get; set; }
        /// <summary>
        /// City of the system User.
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }
        /// <summary>
        /// State of the system User.
        /// </summary>
        [JsonProperty("state")]
        public string State { get; set; }
        /// <summary>
        /// Zip of the system User.
        /// </summary>
        [JsonProperty("zip")]
        public string Zip { get; set; }
        /// <summary>
        /// Utility provider of the system User.
        /// </summary>
        [JsonProperty("utilityProvider")]
        public string UtilityProvider { get; set; }
    }
}
