/*
 * Runs a step-by-step user sign-up, building up a UserRequests.Create in RegistrationUserInfo
 * across calls and finally submitting it. ValidateEmail has to come first because it is what
 * creates RegistrationUserInfo. The code-check, key-check, detail and time-zone steps, as well as
 * CreateUser, return an InvalidRequestModel error until it exists. Each public step calls a
 * private wrapper that sends a request type through AppService.MyModletApiService.MakeWebRequest
 * and deserializes the JSON. The step then rewrites or passes on the server's status. Results are
 * returned as APIError values rather than thrown, and a successful step can return a null status.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.MyModlet.Registration.Requests;
using RalteLor.API.Models.MyModlet.Registration.Responses;
using Requests = RalteLor.API.Models.MyModlet.Registration.Requests;
using Responses = RalteLor.API.Models.MyModlet.Registration.Responses;
using UserRequests = RalteLor.API.Models.MyModlet.User.Requests;
using UserResponses = RalteLor.API.Models.MyModlet.User.Responses;
using AccountDetailLookup = RalteLor.API.Models.MyModlet.Registration.Responses.AccountDetailLookup;

namespace RalteLor.Mobile.Services
{
    public class RegistrationService : IRegistrationService
    {
        #region Fields

        /// <summary>
        /// Supplies the MyModletApiService instance that every web call in this class goes through.
        /// </summary>
        private AppService _appService;
        /// <summary>
        /// Cache for TimeZones. It is null until the first call and empty after a failed fetch.
        /// </summary>
        private List<string> _timeZones;

        #endregion


        #region Properties

        /// <summary>
        /// Holds the sign-up data between steps. It is replaced on each successful ValidateEmail,
        /// which discards any keys or address gathered before.
        /// </summary>
        public UserRequests.Create RegistrationUserInfo { get; set; }
        #endregion

        #region Construction

        public RegistrationService(AppService apps) { _appService = apps; }

        #endregion


        #region Public Functions

        /// <summary>
        /// True only when UserType is "Residential", which ValidateEmail assigns when isUtility is
        /// true. It is false when there is no user info yet.
        /// </summary>
        public bool RegistrationUserIsUtility()
        {
            if (RegistrationUserInfo?.UserType != null) return RegistrationUserInfo?.UserType == "Residential";
            return false;
        }

        /// <summary>
        /// Fetched once per service instance. An empty or failed response leaves the cached list
        /// empty, so the next call fetches again.
        /// </summary>
        public async Task<List<string>> TimeZones()
        {
            if (_timeZones == null || _timeZones.Count == 0)
            {
                // The list is created before the fetch, so a failed or empty fetch leaves an empty
                // list behind rather than null.
                _timeZones = new List<string>();
                var tzResponse = await GetTimeZones();
                if ((tzResponse?.Timezones != null) && tzResponse.Timezones.Count > 0)
                {
                    _timeZones.AddRange(tzResponse.Timezones);
                }
            }
            return _timeZones;
        }

        /// <summary>
        /// The server validates the address for the chosen customer type. Only a successful check
        /// creates RegistrationUserInfo, with UserType set to "Residential" for utility customers
        /// and "Business" otherwise.
        /// </summary>
        public async Task<APIError> ValidateEmail(string email, bool isUtility)
        {
            try
            {
                var response = await ValidateEmailMobile(new Requests.ValidateEmail() { EmailAddress = email, IsUtilityCustomer = isUtility});
                if (response == null) return new APIError(ErrorType.DefaultFailure );
                if (response.status == null || response.status.IsError == false)
                {
                    RegistrationUserInfo = new UserRequests.Create() {EmailAddress = email, UserType = isUtility ? "Residential" : "Business" };
                }
                else
                {
                    // Only NoUserFound gets a user-facing message. Every other error status is
                    // returned with the server's own text.
                    if (response.status.Type == ErrorType.NoUserFound) response.status.Message = "Please use the same email you entered when signing up for the program.";
                }
                
                return response.status;
            }
            catch (Exception e) { return new APIError(ErrorType.ErrorCaught, e.Message); }
        }

        /// <summary>
        /// Sends the stored email with the code. On success for a utility user, it copies the
        /// account's key, program and postal address from the lookup into the sign-up data and
        /// blanks CompanyName. On success for a business user, it changes nothing.
        /// </summary>
        public async Task<APIError> ConfirmValidationCode(string code)
        {
            try
            {
                if (RegistrationUserInfo?.EmailAddress != null)
                {
                    var response = await ConfirmValidationCode(new ConfirmValidationChallenge() { Email = RegistrationUserInfo.EmailAddress, ValidationCode = code});
                    if (response == null) return new APIError(ErrorType.DefaultFailure);
                    if (response.status == null || response.status.IsError == false)
                    {
                        if (RegistrationUserIsUtility())
                        {
                            RegistrationUserInfo.RegistrationKey = response.RegistrationKey;
                            RegistrationUserInfo.ProgramName = response.ProgramName;
                            RegistrationUserInfo.FirstName = response.FirstName;
                            RegistrationUserInfo.LastName = response.LastName;
                            RegistrationUserInfo.Street = response.Street;
                            RegistrationUserInfo.City = response.City;
                            RegistrationUserInfo.State = response.State;
                            RegistrationUserInfo.Country = response.Country;
                            // The lookup's PostalCode field becomes ZipCode in the sign-up data.
                            RegistrationUserInfo.ZipCode = response.PostalCode;
                            RegistrationUserInfo.CompanyName = "";
                        }
                    }
                    else if (response.status.Type == ErrorType.NoUserFound) response.status.Message = "Invalid code. Please try again or contact support for assistance.";

                    return response.status;
                }

                return new APIError() { IsError = true, Message = "User information not found! Please start over or contact support for assistance.", Type = ErrorType.InvalidRequestModel };
            }
            catch (Exception e) { return new APIError(ErrorType.ErrorCaught, e.Message); }
        }

        /// <summary>
        /// A server error of any type is replaced with InvalidQuickKey. A reply without an error is
        /// accepted only when it carries both a registration key and a company name and has an
        /// ActivatedAt later than DateTime.MinValue. Only then are the key and company stored.
        /// </summary>
        public async Task<APIError> CheckQuickKey(string code)
        {
            try
            {
                if (RegistrationUserInfo?.EmailAddress != null)
                {
                    var response = await CheckQuickKey(new Requests.CheckQuickRegistrationKey() { QuickKey = code });
                    if (response == null) return new APIError(ErrorType.DefaultFailure);
                    if (response.status != null && response.status.IsError)
                    {
                        response.status = new APIError(ErrorType.InvalidQuickKey);
                    }
                    else
                    { 
                        // An ActivatedAt left at DateTime.MinValue counts as not activated and is
                        // rejected here. This is the opposite of CheckRegistrationKey, which
                        // accepts only keys that have not been activated.
                        if ((response.RegistrationKey != null) &&
                            (response.CompanyName     != null) &&
                            (response.ActivatedAt     >  DateTime.MinValue))
                        {
                            RegistrationUserInfo.RegistrationKey = response.RegistrationKey;
                            RegistrationUserInfo.CompanyName     = response.CompanyName;
                        }
                        else
                        {
                            response.status = new APIError(ErrorType.InvalidQuickKey);
                        }
                    }

                    return response.status;
                }
                return new APIError() { IsError = true, Message = "User information not found! Please start over or contact support for assistance.", Type = ErrorType.InvalidRequestModel };
            }
            catch (Exception e) { return new APIError(ErrorType.ErrorCaught, e.Message); }
        }

        /// <summary>
        /// A key is accepted only when the server reports no error and ActivatedAt is still
        /// DateTime.MinValue. In that case the caller's own key string is stored, not one from the
        /// reply. A key with an activation time gets RegistrationKeyAlreadyUsed.
        /// </summary>
        public async Task<APIError> CheckRegistrationKey(string key)
        {
            try
            {
                if (RegistrationUserInfo?.EmailAddress != null)
                {
                    var response = await CheckRegistrationKey(new Requests.CheckRegistrationKey() { Key = key });
                    if (response == null) return new APIError(ErrorType.DefaultFailure);
                    if ((response.status == null) || (response.status.IsError == false))
                    {
                        if (response.ActivatedAt == DateTime.MinValue)
                        {
                            RegistrationUserInfo.RegistrationKey = key;
                            RegistrationUserInfo.CompanyName = response.CompanyName;
                        }
                        else
                        {
                            response.status = new APIError(ErrorType.RegistrationKeyAlreadyUsed);
                        }
                    }
                    // Server error statuses pass through unchanged.
                    return response.status;
                }
                return new APIError() { IsError = true, Message = "User information not found! Please start over or contact support for assistance.", Type = ErrorType.InvalidRequestModel };
            }
            catch (Exception e) { return new APIError(ErrorType.ErrorCaught, e.Message); }
        }

        /// <summary>
        /// Fills in the address for business users, whom ConfirmValidationCode does not populate.
        /// Country is fixed to "US" and ProgramName is blanked, while CompanyName keeps the value
        /// set by a key check.
        /// </summary>
        public APIError AddCommercialUserInfo(string firstName, string lastName, string street, string city, string zip, string state)
        {
            if (RegistrationUserInfo?.EmailAddress != null)
            {
                RegistrationUserInfo.ProgramName = "";
                RegistrationUserInfo.FirstName   = firstName;
                RegistrationUserInfo.LastName    = lastName;
                RegistrationUserInfo.Street      = street;
                RegistrationUserInfo.City        = city;
                RegistrationUserInfo.State       = state;
                RegistrationUserInfo.Country     = "US";
                RegistrationUserInfo.ZipCode     = zip;
                return new APIError(ErrorType.None);
            }
            return new APIError() { IsError = true, Message = "User information not found! Please start over or contact support for assistance.", Type = ErrorType.InvalidRequestModel };
        }

        /// <summary>
        /// Stores the value as given, without checking it against the list from TimeZones.
        /// </summary>
        public APIError AddTimeZone(string timeZone)
        {
            if (RegistrationUserInfo?.EmailAddress != null)
            {
                RegistrationUserInfo.TimeZone = timeZone;
                return new APIError(ErrorType.None);
            }
            return new APIError() { IsError = true, Message = "User information not found! Please start over or contact support for assistance.", Type = ErrorType.InvalidRequestModel };
        }
        
        /// <summary>
        /// The final step. It fills the remaining fixed fields and the password, then submits the
        /// whole accumulated RegistrationUserInfo.
        /// </summary>
        public async Task<APIError> CreateUser(string password)
        {
            try
            {
                if (RegistrationUserInfo?.EmailAddress != null)
                {
                    RegistrationUserInfo.AptOrSuite     = "";
                    RegistrationUserInfo.CompanyType    = "Single entity";
                    RegistrationUserInfo.Password       = password;
                    var response = await CreateUser(RegistrationUserInfo);
                    // A UserId of 0 counts as failure even when the server sent no error. In that
                    // case the server's error status is returned if it has one, and DefaultFailure
                    // otherwise.
                    if ((response == null) || (response.UserId == 0))
                    {
                        if (response?.status != null && response.status.IsError) return response.status;
                        return new APIError(ErrorType.DefaultFailure);
                    } 
                    return response.status;
                }
                return new APIError() { IsError = true, Message = "User information not found! Please start over or contact support for assistance.", Type = ErrorType.InvalidRequestModel };
            }
            catch (Exception e) { return new APIError(ErrorType.ErrorCaught, e.Message); }
        }

        #endregion


        #region Web Service Calls

        /// <summary>
        /// The request object is sent as the JSON body because this type is sent as POST, and no
        /// bearer token is attached.
        /// </summary>
        private async Task<Responses.ValidateEmail> ValidateEmailMobile(Requests.ValidateEmail request)
        {
            return JsonConvert.DeserializeObject<Responses.ValidateEmail>
            (
                await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.ValidateEmailMobile, request)
            );
        }

        private async Task<AccountDetailLookup> ConfirmValidationCode(ConfirmValidationChallenge request)
        {
            return JsonConvert.DeserializeObject<AccountDetailLookup>
            (
                await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.ConfirmValidationCode, request)
            );
        }

        private async Task<Responses.CheckQuickRegistrationKey> CheckQuickKey(Requests.CheckQuickRegistrationKey request)
        {
            return JsonConvert.DeserializeObject<Responses.CheckQuickRegistrationKey>
            (
                await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CheckQuickKey, request)
            );
        }

        private async Task<Responses.CheckRegistrationKey> CheckRegistrationKey(Requests.CheckRegistrationKey request)
        {
            return JsonConvert.DeserializeObject<Responses.CheckRegistrationKey>
            (
                await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CheckRegistrationKey, request)
            );
        }

        /// <summary>
        /// Sent as GET with no body. Because GetTimezones is not exempt in RequiresAuth, this call
        /// needs a bearer token and can trigger a token request with whatever credentials were last
        /// set.
        /// </summary>
        private async Task<TimezonesGet> GetTimeZones()
        {
            return JsonConvert.DeserializeObject<TimezonesGet>
            (
                await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetTimezones)
            );
        }

        /// <summary>
        /// Like the other registration calls, this is sent without a bearer token, and the reply is
        /// read for UserId and status by CreateUser above.
        /// </summary>
        private async Task<UserResponses.Create> CreateUser(UserRequests.Create request)
        {
            return JsonConvert.DeserializeObject<UserResponses.Create>
            (
                await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CreateUser, request)
            );
        }

        #endregion
    }
}
