/*
 * Declares account operations: getting tokens for login and rewards, reading the user and mobile
 * preferences, and writes for preferences, settings, SMS consent and password reset, each write
 * returning an APIError.
 */
using System.Threading.Tasks;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.Account.Responses;
using RalteLor.API.Models.MyModlet.User.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Services
{
    public interface IUserService
    {
        bool UserNeedsUpdating { get; set; }
        bool MobilePreferencesNeedUpdating { get; set; }

        Task<Token> GetMMToken(string username, string password);
        /// <summary>
        /// Has the same username and password parameters as GetMMToken, plus an extra programName
        /// argument.
        /// </summary>
        Task<Token> GetRewardsToken(string username, string password, string programName);
        Task<UserViewModel> User();
        Task<GetMobilePreferences> MobilePreferences();
        /// <summary>
        /// Mobile preferences are updated from a temperature-unit string alone, while
        /// UpdateSettings takes only a cost value.
        /// </summary>
        Task<APIError> UpdateMobilePrefs(string tempUnit);
        Task<APIError> UpdateSettings(double elecCost);
        Task<APIError> UpdateSMSPrefs(bool userAccepted);
        Task<APIError> SendPasswordReset(string email);
        Task<APIError> SubmitNewPassword(string email, string tempPassword, string newPassword);
    }
}
