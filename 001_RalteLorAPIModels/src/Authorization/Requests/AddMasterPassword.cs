using Newtonsoft.Json;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Represents a request to add a master password for a program and/or software.
    /// </summary>
    public class AddMasterPassword
    {
        /// <summary>
        /// The password.  Required.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// The label to which the password applies.  Required.
        /// </summary>
        [JsonProperty("programName")]
        public string ProgramName { get; set; }

        /// <summary>
        /// The application to which the password applies.  Optional.
        /// </summary>
        [JsonProperty("softwareName")]
        public string SoftwareName { get; set; }

        /// <summary>
        /// Indicates if all existing passwords should be deactivated for 
        /// the program/software.  Optional, default = true.
        /// </summary>
        [JsonProperty("deactivateAllOthers")]
        public bool DeactivateAllOthers { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AddMasterPassword()
        {
            // Newtonsoft calls this constructor before it applies the JSON. A request body that
            // omits deactivateAllOthers therefore keeps true, and only an explicit false turns it
            // off.
            DeactivateAllOthers = true;
        }
    }
}
