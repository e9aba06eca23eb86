using Newtonsoft.Json;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Request to create a user.
    /// </summary>
    public class CreateUser
    {
        /// <summary>
        /// User password.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// Label Id or Id of the label to which the request is for.
        /// e.g. modlet bean.
        /// </summary>
        [JsonProperty("programName")]
        public string ProgramName { get; set; }

        /// <summary>
        /// Role that will be given to the program and software.
        /// </summary>
        [JsonProperty("roleTypeName")]
        public string RoleTypeName { get; set; }
        
        /// <summary>
        /// Application Id or Id of the application to which the request is for.
        /// e.g. My Modlet
        /// </summary>
        [JsonProperty("softwareName")]
        public string SoftwareName { get; set; }

        /// <summary>
        /// User email.
        /// </summary>
        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
