/*
 * Multi-step sign-up: RegistrationUserInfo holds a user-create request. The check methods validate
 * an email, codes and keys asynchronously, and the Add methods take commercial details and a time
 * zone synchronously. CreateUser finishes with the password. Each validation, Add and create step
 * reports through an APIError.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.User.Requests;

namespace RalteLor.Mobile.Services
{
    public interface IRegistrationService
    {
        Create RegistrationUserInfo { get; set; }

        bool RegistrationUserIsUtility();

        Task<List<string>> TimeZones();

        Task<APIError> ValidateEmail(string email, bool isUtility);

        Task<APIError> ConfirmValidationCode(string code);

        Task<APIError> CheckQuickKey(string code);

        Task<APIError> CheckRegistrationKey(string key);

        APIError AddCommercialUserInfo(string firstName, string lastName, string street, string city, string zip, string state);

        APIError AddTimeZone(string timeZone);

        Task<APIError> CreateUser(string password);
    }
}
