/*
 * A login form model checked by data annotations: Username and Password are required, Password is
 * marked as a password field, and RememberMe is optional.
 */
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class LoginViewModel
    {
        #region Properties

        [Required]
        [Display(Name = "Username")]
        public string Username { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        [Display(Name = "Remember me")]
        public bool RememberMe { get; set; }
        #endregion
    }
}
