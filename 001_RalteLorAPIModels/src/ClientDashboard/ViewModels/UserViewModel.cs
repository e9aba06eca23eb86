/*
 * Holds a user's credentials, profile, admin flags and location as plain settable properties, with
 * no logic or validation.
 */
namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class UserViewModel
    {
        #region Properties

        public string Email { get; set; }
        public bool IsPersistent { get; set; }
        public string AccessToken { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string ProgramName { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// IsAdmin and IsReadOnlyAdmin are independent, and nothing here stops both being set.
        /// </summary>
        public bool IsAdmin { get; set; }
        public bool IsReadOnlyAdmin { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// Coordinates are kept as strings, so callers must parse them.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Permissions { get; set; }

        #endregion
    }
}
