/*
 * Wraps the user-related web calls of two API clients reached through AppService, turning raw
 * replies into tokens, cached view models and APIError results. Token methods set credentials on
 * an API client, fetch a token and rewrite its status into one of a few outcomes. User and
 * MobilePreferences cache the last good reply and refetch only when the cache is empty or a
 * NeedsUpdating flag is set; the update methods set those flags after any reply with a status, so
 * the next read refetches. Each private request sets stored credentials, sends the request and
 * deserializes the JSON reply.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Account.Responses;
using RalteLor.API.Models.MyModlet.User.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;
using UserRequests = RalteLor.API.Models.MyModlet.User.Requests;
using UserResponses = RalteLor.API.Models.MyModlet.User.Responses;

namespace RalteLor.Mobile.Services
{
    /// <summary>
    /// Keeps its two caches and two flags per instance, and marks DeviceService and ScheduleService
    /// data stale through the shared AppService.
    /// </summary>
    public class UserService : IUserService
    {
        // Init
        // -----------------------------------------------------
        // --------------------------------------------------

        AppService _appService;

        /// <summary>
        /// Last user from a reply that had a user and no error status; stays null until the first
        /// such fetch.
        /// </summary>
        private UserViewModel _user;
        private GetMobilePreferences _mobilePreferences;

        /// <summary>
        /// Set by UpdateSettings and cleared by User() only when a refetch succeeds, so a failed
        /// refetch leaves it set and the next call tries again.
        /// </summary>
        public bool UserNeedsUpdating { get; set; } = false;
        /// <summary>
        /// Set by UpdateMobilePrefs and UpdateSMSPrefs and cleared only by a successful refetch in
        /// MobilePreferences().
        /// </summary>
        public bool MobilePreferencesNeedUpdating { get; set; } = false;

        public UserService( AppService apps )
        {
            _appService = apps;
        }

        // Service Methods
        // -----------------------------------------------------
        // -----------------------------------------------------

        /// <summary>
        /// Get Token for MyModlet APIs with basic credentials
        /// </summary>

        public async Task<Token> GetMMToken( string username, string password )
        {
            // Branches run in order: success, wrong credentials, connection failure, the server's
            // own message, then a default PasswordIncorrect; a ServiceDown token whose message
            // mentions a wrong password therefore reports wrong credentials.
            try
            {
                Token token = await GetUserToken( username, password );

                // Only the expiry year is compared with the local year, so a token that expired
                // earlier this year still counts as success.
                if ( token != null && token.accessToken != null && token.expires.Year >= DateTime.Now.Year )
                {
                    token.status = new APIError( ErrorType.None );
                }
                else if ( token?.status?.Message != null && ( token.status.Message.ToLower().Contains( "wrong email for login" ) || token.status.Message.ToLower().Contains( "wrong password" ) ) )
                {
                    // Matching is a lower-cased substring test; either phrase replaces the server
                    // status with a fixed PasswordIncorrect error.
                    token.status = new APIError
                    {
                        IsError = true,
                        Type    = ErrorType.PasswordIncorrect,
                        Message = "Incorrect username or password. Please try again."
                    };
                }
                else if ( token?.status?.Type == ErrorType.ServiceDown || token?.status?.Type == ErrorType.ConnectionFailed )
                {
                    // Only the message is replaced; the ServiceDown or ConnectionFailed type and
                    // IsError are kept.
                    token.status.Message = "Unable to get user information. Please check your internet connection.";
                }
                else if( token?.status?.Message != null )
                {
                    // Just take what we already have
                    token.status = token.status;
                }
                else
                {
                    // Reached when the token is null or has no status message; with a null token
                    // this assignment throws, and the catch leads to the same PasswordIncorrect
                    // status on a new Token.
                    token.status = new APIError( ErrorType.PasswordIncorrect );
                }

                return token;
            }
            catch ( Exception e )
            {
                Console.WriteLine ( "Error -- UserController -- Login -- " + e.Message );
            }

            // Every path ends with a non-null Token, so callers can read status without a null
            // check.
            return new Token { status = new APIError( ErrorType.PasswordIncorrect ) };
        }

        /// <summary>
        /// Get Token for Rewards APIs with basic credentials
        /// </summary>

        public async Task<Token> GetRewardsToken( string username, string password, string programName )
        {
            // Same mapping as GetMMToken against the rewards client, minus the connection-failure
            // branch: a ServiceDown or ConnectionFailed status keeps its own message, or becomes
            // PasswordIncorrect when it has none.
            try
            {
                // GetAuthToken takes no arguments, so the credentials, including programName, must
                // be set on the rewards client first.
                _appService.RewardsApiService.SetCredentials( username, password, programName );
                Token token = await _appService.RewardsApiService.GetAuthToken();

                if ( token != null && token.accessToken != null && token.expires.Year >= DateTime.Now.Year )
                {
                    token.status = new APIError( ErrorType.None );
                }
                else if ( token?.status?.Message != null && ( token.status.Message.ToLower().Contains( "wrong email for login" ) || token.status.Message.ToLower().Contains( "wrong password" ) ) )
                {
                    token.status = new APIError
                    {
                        IsError = true,
                        Type = ErrorType.PasswordIncorrect,
                        Message = "Incorrect username or password. Please try again."
                    };
                }
                else if ( token?.status?.Message != null )
                {
                    // Just take what we already have
                    token.status = token.status;
                }
                else
                {
                    token.status = new APIError( ErrorType.PasswordIncorrect );
                }

                return token;
            }
            catch ( Exception e )
            {
                Console.WriteLine ( "Error -- UserController -- Login Rewards -- " + e.Message );
            }

            return new Token { status = new APIError( ErrorType.PasswordIncorrect ) };
        }

        /// <summary>
        /// Returns the cached user without a request unless nothing is cached or UserNeedsUpdating
        /// is set; after a failed fetch the previous value, possibly null, is returned.
        /// </summary>
        public async Task<UserViewModel> User()
        {
            if (_user == null || UserNeedsUpdating )
            {
                // No try here: a failed request or unparsable JSON propagates out of User() to its
                // caller.
                UserResponses.Get response = await GetUser();
                // A missing status counts as success; for example a reply with User set and status
                // null replaces the cache.
                if( response?.User != null && ( response.status == null || !response.status.IsError ) )
                {
                    _user = response.User;
                    UserNeedsUpdating = false;
                }
            }

            return _user;
        }

        /// <summary>
        /// Same cache-and-flag pattern as User(); callers get null while no fetch has succeeded.
        /// </summary>
        public async Task<GetMobilePreferences> MobilePreferences()
        {
            if ( _mobilePreferences == null || MobilePreferencesNeedUpdating )
            {
                GetMobilePreferences response = await GetMobilePreferences();
                // Unlike User(), a null status here keeps the cache rather than counting as success.
                if ( response?.status != null && !response.status.IsError )
                {
                    _mobilePreferences = response;
                    MobilePreferencesNeedUpdating = false;
                }
            }

            return _mobilePreferences;
        }

        public async Task<APIError> UpdateMobilePrefs( string tempUnit )
        {
            try
            {
                // Sends only the temperature unit in the update request.
                UpdateMobilePreferences response = await UpdateMobilePreferences( new UserRequests.UpdateMobilePreferences
                {
                    TemperatureUnitType = tempUnit
                } );

                // Any reply carrying a status, error or not, marks mobile preferences, smart ACs
                // and schedules for refetch and is returned unchanged.
                if ( response?.status != null )
                {
                    MobilePreferencesNeedUpdating = true;
                    _appService.DeviceService.SmartACsNeedUpdating = true;
                    _appService.ScheduleService.SchedulesNeedUpdating = true;

                    return response.status;
                }
            }
            catch ( Exception e )
            {
                // Exceptions become a GeneralUserFacingError carrying the exception message.
                return new APIError( ErrorType.GeneralUserFacingError, e.Message );
            }

            // A null reply or one without a status yields PasswordIncorrect, the default used by
            // every update method here.
            return new APIError( ErrorType.PasswordIncorrect );
        }

        /// <summary>
        /// Update energy cost by sending a user settings update
        /// </summary>
        /// <param name="elecCost">Elec cost.</param>
        public async Task<APIError> UpdateSettings( double elecCost )
        {
            try
            {
                // The cached or freshly fetched user supplies the current standby times so they
                // are resent unchanged with the new price; a null user or missing UserSettings
                // throws and is caught below.
                UserViewModel user = await User();

                SavingsSettingsUpdate resp = await UpdateUserSettings( new UserRequests.SavingsSettingsUpdate()
                {
                    PriceOfElectricity = elecCost,
                    StandbyStartTime = user.UserSettings.StandbyStartTime,
                    StandbyEndTime = user.UserSettings.StandbyEndTime
                } );

                if ( resp?.status != null )
                {
                    // Forces the next User() call to refetch, so UserSettings show the new price.
                    UserNeedsUpdating = true;

                    return resp.status;
                }
            }
            catch ( Exception e )
            {
                return new APIError( ErrorType.GeneralUserFacingError, e.Message );
            }

            return new APIError( ErrorType.PasswordIncorrect );
        }

        public async Task<APIError> UpdateSMSPrefs( bool userAccepted )
        {
            try
            {
                // Sends the consent flag alone.
                UpdateSMSPreferences resp = await UpdateSMSPreferences( new UserRequests.UpdateSMSPreferences
                {
                    UserGaveConsent = userAccepted
                });

                if ( resp?.status != null )
                {
                    // Only the mobile preferences cache is marked stale; the user cache is left as
                    // is.
                    MobilePreferencesNeedUpdating = true;

                    return resp.status;
                }
            }
            catch ( Exception e )
            {
                return new APIError( ErrorType.GeneralUserFacingError, e.Message );
            }

            return new APIError( ErrorType.PasswordIncorrect );
        }

        public async Task<APIError> SendPasswordReset( string email )
        {
            try
            {
                // No cache flags change; the reply status is passed straight through.
                PasswordReset resp = await ResetPassword( new UserRequests.PasswordReset
                {
                    EmailAddress = email
                } );

                if ( resp?.status != null )
                {
                    return resp.status;
                }
            }
            catch ( Exception e )
            {
                return new APIError( ErrorType.GeneralUserFacingError, e.Message );
            }

            return new APIError( ErrorType.PasswordIncorrect );
        }

        public async Task<APIError> SubmitNewPassword( string email, string tempPassword, string newPassword ) 
        {
            try
            {
                // The caller's temporary password fills CurrentPassword; no caches are marked
                // stale.
                PasswordUpdate resp = await UpdatePassword( new UserRequests.PasswordUpdate
                {
                    AccountEmail = email,
                    CurrentPassword = tempPassword,
                    NewPassword = newPassword
                } );

                if ( resp?.status != null )
                {
                    return resp.status;
                }
            }
            catch ( Exception e )
            {
                return new APIError( ErrorType.GeneralUserFacingError, e.Message );
            }

            return new APIError( ErrorType.PasswordIncorrect );
        }

        // HTTP web requests
        // -----------------------------------------------------
        // -----------------------------------------------------

        private async Task<Token> GetUserToken( string username, string password )
        {
            // GetAuthToken takes no arguments, so credentials are set on the MyModlet client
            // before it is called.
            _appService.MyModletApiService.SetCredentials( username, password );
            return await _appService.MyModletApiService.GetAuthToken();
        }

        /// <summary>
        /// Web request for GET Mobile preferences
        /// </summary>
        private async Task<GetMobilePreferences> GetMobilePreferences()
        {
            // Stored credentials are applied before each request; the JSON reply is then
            // deserialized, where an empty body gives null and a null body makes Newtonsoft throw
            // ArgumentNullException.
            _appService.SetMMCredentials();
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.GetMobilePreferences );

            return JsonConvert.DeserializeObject<GetMobilePreferences>( json );
        }

        private async Task<UserSettingsGet> GetUserSettings()
        {
            _appService.SetMMCredentials();
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.GetUserSettings );

            return JsonConvert.DeserializeObject<UserSettingsGet>( json );
        }

        private async Task<UserResponses.Get> GetUser()
        {
            // Same set-credentials, request, deserialize sequence; exceptions are left to the
            // caller, which for User() means its own caller.
            _appService.SetMMCredentials();
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.GetUser );

            return JsonConvert.DeserializeObject<UserResponses.Get>( json );
        }

        private async Task<PasswordReset> ResetPassword( UserRequests.PasswordReset request )
        {
            _appService.SetMMCredentials();
            // The request object goes as jsonContent for MakeWebRequest to send with the call.
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.ResetPassword, jsonContent: request );

            return JsonConvert.DeserializeObject<PasswordReset>( json );
        }

        private async Task<PasswordUpdate> UpdatePassword( UserRequests.PasswordUpdate request )
        {
            _appService.SetMMCredentials();
            // Carries the email, temporary password and new password built by SubmitNewPassword.
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.UpdatePassword, jsonContent: request );

            return JsonConvert.DeserializeObject<PasswordUpdate>( json );
        }

        private async Task<UpdateMobilePreferences> UpdateMobilePreferences( UserRequests.UpdateMobilePreferences request )
        {
            _appService.SetMMCredentials();
            // Carries only the temperature unit built by UpdateMobilePrefs.
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.UpdateMobilePreferences, jsonContent: request );

            return JsonConvert.DeserializeObject<UpdateMobilePreferences>( json );
        }

        private async Task<SavingsSettingsUpdate> UpdateUserSettings( UserRequests.SavingsSettingsUpdate request )
        {
            _appService.SetMMCredentials();
            // Carries the price and both standby times built by UpdateSettings.
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.UpdateUserSettings, jsonContent: request );

            return JsonConvert.DeserializeObject<SavingsSettingsUpdate>( json );
        }

        private async Task<UpdateSMSPreferences> UpdateSMSPreferences( UserRequests.UpdateSMSPreferences request )
        {
            _appService.SetMMCredentials();
            // Carries the consent flag built by UpdateSMSPrefs.
            string json = await _appService.MyModletApiService.MakeWebRequest( MyModletRequestType.UpdateSMSPreferences, jsonContent: request );

            return JsonConvert.DeserializeObject<UpdateSMSPreferences>( json );
        }
    }
}
