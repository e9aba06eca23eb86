namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    /// <summary>
    /// Every property is static, so one set of values is shared by all instances and threads in the
    /// process; setting it for one user replaces it for all.
    /// </summary>
    public class UserViewModel
    {
        #region Properties

        public static string Email { get; set; }
        public static bool IsPersistent { get; set; }
        public static string AccessToken { get; set; }
        public static string Firstname { get; set; }
        public static string Lastname { get; set; }
        public static string ProgramName { get; set; }
        public static string CompanyName { get; set; }
        public static bool IsAdmin { get; set; }
        public static bool IsReadOnlyAdmin { get; set; }
        public static string City { get; set; }
        public static string ZipCode { get; set; }
        public static string Latitude { get; set; }
        public static string Longitude { get; set; }
        public static string Permissions { get; set; }

        #endregion
    }
}
