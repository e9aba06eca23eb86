/*
 * Maps each request type to a base URL, a path and an HTTP verb, and sends it through one shared
 * HttpClient, returning the raw response body as a string. MakeWebRequest is the single send path.
 * It builds the address from GetServerUrl plus GetUrl and picks the verb from GetHttpMethod. For
 * every type that RequiresAuth does not exempt, it attaches a bearer token from AccessToken.
 * AccessToken checks its field, then the stored app property, and only then calls GetAuthToken,
 * which posts the credentials from SetCredentials back through MakeWebRequest. Send, timeout and
 * offline failures come back as serialized APIResponse JSON carrying an error type rather than as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Account.Responses;
using RalteLor.Mobile.Common;
using Xamarin.Essentials;
using Defaults = RalteLor.Mobile.Common.Defaults;

namespace RalteLor.Mobile.Services
{
    public class MyModletApiService : IMyModletApiService
    {
        #region Fields

        /// <summary>
        /// One client serves every request, so anything set on its DefaultRequestHeaders, such as
        /// the bearer token, stays in place for all later requests until it is overwritten.
        /// </summary>
        private HttpClient   _httpClient = new HttpClient();
        /// <summary>
        /// Cached bearer token. It is filled by AccessToken from app properties or by a successful
        /// GetAuthToken, and once set it is returned without any further lookup.
        /// </summary>
        private string       _accessToken;
        /// <summary>
        /// Credentials used only by GetAuthToken. They stay null until SetCredentials is called,
        /// and in that case the token request sends null values.
        /// </summary>
        private string       _username;
        private string       _password;

        /// <summary>
        /// Sent as client_id in the token form. SetCredentials assigns the same value again.
        /// </summary>
        private string _clientId = "YOUR_CLIENT_ID";

        #endregion


        #region Construction

        public MyModletApiService() { }

        #endregion


        #region Public Functions

        /// <summary>
        /// Only the token request goes to the auth host; every other type, including any unmapped
        /// one, goes to the main API host.
        /// </summary>
        public string GetServerUrl(MyModletRequestType requestType)
        {
            if (requestType == MyModletRequestType.GetToken)
                return Defaults.AuthBaseUrl;

            return Defaults.MyModletBaseUrl;
        }

        /// <summary>
        /// The result is appended directly to the GetServerUrl value with no separator handling.
        /// For example, GetToken becomes Defaults.AuthBaseUrl + "/token". Any type without a case
        /// here falls through to "/".
        /// </summary>
        public string GetUrl(MyModletRequestType requestType)
        {
            switch (requestType)
            {
                case MyModletRequestType.CheckIfWifi:                 return $"/api/commissioning/checkifwifi";
                case MyModletRequestType.CheckForJoinedThermostat:    return $"/api/commissioning/checkforjoinedthermostat";
                case MyModletRequestType.CheckForUpdatedModlet:       return $"/api/commissioning/CheckForUpdatedModlet";

                case MyModletRequestType.CheckRegistrationKey:        return $"/api/registration/CheckRegistrationKey";
                case MyModletRequestType.CheckQuickKey:               return $"/api/registration/CheckQuickKey";
                case MyModletRequestType.ConfirmValidationCode:       return $"/api/registration/ConfirmValidationCode";

                case MyModletRequestType.CreateDevice:                return $"/api/Device/Create";
                case MyModletRequestType.CreateDeviceType:            return $"/api/Device/DeviceTypeCreate";
                case MyModletRequestType.CreateSchedule:              return $"/api/Schedule/Create";

                case MyModletRequestType.CreateUser:                  return $"/api/User/Create";
                case MyModletRequestType.DeleteDevice:                return $"/api/Device/Delete";
                case MyModletRequestType.DeleteSchedule:              return $"/api/schedule/delete";
                case MyModletRequestType.GetDevices:                  return $"/api/device/getall";
                case MyModletRequestType.GetDeviceTypes:              return $"/api/device/devicetypegetall";
                case MyModletRequestType.GetLocations:                return $"/api/location/getall";
                case MyModletRequestType.GetDefaultSchedules:         return $"/api/schedule/defaultsget";
                case MyModletRequestType.GetDemandResponseEvent:      return $"/api/demandresponse/get";
                case MyModletRequestType.GetEnergyUsage:              return $"/api/energyusage/energyusageandsummaryformobile";
                case MyModletRequestType.GetPowerState:               return $"/api/device/getpowerstate";
                case MyModletRequestType.GetAllSchedules:             return $"/api/schedule/getall";
                case MyModletRequestType.GetMobilePreferences:        return $"/api/user/getmobilepreferences";
                case MyModletRequestType.GetSchedule:                 return $"/api/schedule/get";
                case MyModletRequestType.GetSmartACDevices:           return $"/api/smartac/getall";
                case MyModletRequestType.GetThermostatTemperatures:   return $"/api/smartAC/thermostatTemperaturesGet";
                case MyModletRequestType.GetTimezones:                return $"/api/registration/timezonesget";
                case MyModletRequestType.GetUser:                     return $"/api/user/get";
                case MyModletRequestType.GetUserSettings:             return $"/api/user/usersettingsget";
                case MyModletRequestType.GetToken:                    return $"/token";
                case MyModletRequestType.PingMyModlet:                return $"/api/account/ping";

                case MyModletRequestType.ChangePetModeState:          return $"/api/schedule/petmodechangestate";
                case MyModletRequestType.ChangeScheduleState:         return $"/api/schedule/changestate";
                case MyModletRequestType.ResetPassword:               return $"/api/user/passwordreset";
                case MyModletRequestType.SearchForNewWiFiModlet:      return $"/api/commissioning/searchforwifimodlet";
                case MyModletRequestType.StartThermostatSearch:       return $"/api/commissioning/startthermostatsearch";
                case MyModletRequestType.StopThermostatSearch:        return $"/api/commissioning/stopThermostatSearch";
                case MyModletRequestType.StoreUserToken:              return $"/api/PushNotification/StoreUserToken";

                case MyModletRequestType.SwitchPowerState:            return $"/api/device/switchpowerstate";
                case MyModletRequestType.SwitchOn:                    return $"/api/device/switchon";
                case MyModletRequestType.SwitchOff:                   return $"/api/device/switchoff";

                case MyModletRequestType.UpdateDevice:                return $"/api/device/update";
                case MyModletRequestType.UpdateSmartAC:               return $"/api/smartac/update";
                case MyModletRequestType.UpdatePassword:              return $"/api/user/passwordupdate";
                case MyModletRequestType.UpdateSchedule:              return $"/api/schedule/update";
                case MyModletRequestType.UpdateMobilePreferences:     return $"/api/user/updatemobilepreferences";
                case MyModletRequestType.UpdateModlet:                return $"/api/commissioning/modletupdate";
                case MyModletRequestType.UpdateOptOutStatus:          return $"/api/smartac/optinstatusupdate";
                case MyModletRequestType.UpdateSMSPreferences:        return $"/api/user/updatesmspreferences";
                case MyModletRequestType.UpdateSmartACSettings:       return $"/api/smartac/usersettingsupdate";
                case MyModletRequestType.UpdateUserSettings:          return $"/api/user/savingsSettingsUpdate";
                case MyModletRequestType.ValidateEmailMobile:         return $"/api/registration/ValidateEmailMobile";
            }
            return "/";
        }

        /// <summary>
        /// The 13 types listed are sent as GET and everything else as POST. This matters because
        /// MakeWebRequest attaches a JSON body only to POST requests, so a request object passed
        /// with a GET type is dropped.
        /// </summary>
        public HttpMethod GetHttpMethod(MyModletRequestType requestType)
        {
            switch (requestType)
            {
                case MyModletRequestType.CheckIfWifi:
                case MyModletRequestType.GetDevices:
                case MyModletRequestType.GetDeviceTypes:
                case MyModletRequestType.GetDemandResponseEvent:
                case MyModletRequestType.GetLocations:
                case MyModletRequestType.GetMobilePreferences:
                case MyModletRequestType.GetSmartACDevices:
                case MyModletRequestType.GetDefaultSchedules:
                case MyModletRequestType.GetAllSchedules:
                case MyModletRequestType.GetTimezones:
                case MyModletRequestType.GetUser:
                case MyModletRequestType.GetUserSettings:
                case MyModletRequestType.PingMyModlet:
                    return HttpMethod.Get;
            }
            return HttpMethod.Post;
        }

        /// <summary>
        /// These six types are used before a user has a token: the registration steps, user
        /// creation and the token request itself. Every other type triggers AccessToken, which can
        /// in turn make a token request.
        /// </summary>
        private bool RequiresAuth(MyModletRequestType requestType)
        {
            switch (requestType)
            {
                case MyModletRequestType.CheckQuickKey:
                case MyModletRequestType.CheckRegistrationKey:
                case MyModletRequestType.ConfirmValidationCode:
                case MyModletRequestType.CreateUser:
                case MyModletRequestType.GetToken:
                case MyModletRequestType.ValidateEmailMobile:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when there is no cached token, no stored property, and the token request
        /// fails. That null then goes into the Authorization header unchanged.
        /// </summary>
        public async Task<string> AccessToken()
        {
            //If we don't have the token get it from memory else get it directly
            if (_accessToken == null)
            {
                // The stored value is cast straight to string, so the property is expected to hold
                // the token text.
                var payload = AppProperties.GetProperty(AppPropertyTypeNames.MyModletToken);
                if (payload != null)
                {
                    _accessToken = (string)payload;
                }
                else
                {
                    // The returned Token is not read here. A successful GetAuthToken has already
                    // written _accessToken, and that field is what gets returned below.
                    var response = await GetAuthToken();
                }
            }
            return _accessToken;
        }

        /// <summary>
        /// This must be called before the first authenticated request whenever no token is cached
        /// or stored. Otherwise GetAuthToken posts null credentials.
        /// </summary>
        public void SetCredentials(string username, string password)
        {
            _username = username;
            _password = password;
            _clientId = "YOUR_CLIENT_ID";
        }

        /// <summary>
        /// Never throws. The returned Token always has a status. It is None on success, an error
        /// built from the token's Error text when the reply has no token, DefaultFailure when the
        /// body deserializes to null, or ErrorCaught with the exception message.
        /// </summary>
        public async Task<Token> GetAuthToken()
        {
            Token response = new Token();
            try
            {
                // These become a form-encoded body (grant_type=password plus the credentials)
                // because MakeWebRequest is called with no JSON object and the GetToken type is
                // sent as POST.
                var content = new Dictionary<string, string>();
                content.Add("username", _username);
                content.Add("password", _password);
                content.Add("grant_type", "password");
                content.Add("client_id", _clientId);

                // An empty response body deserializes to null, which the else branch below turns
                // into a DefaultFailure token.
                response = JsonConvert.DeserializeObject<Token>
                (
                    await MakeWebRequest(MyModletRequestType.GetToken, null, content)
                );

                // Only a reply carrying accessToken updates the cached token. A failed request
                // leaves any earlier token in place.
                if (response?.accessToken != null)
                {
                    _accessToken = response.accessToken;
                    response.status = new APIError(ErrorType.None);
                }
                else
                {
                    // If the deserialized reply already carries a status, for example from the
                    // serialized error JSON that MakeWebRequest returns on timeout, that status is
                    // kept as it is.
                    if (response?.status == null)
                    {
                        if (response != null) response.status = new APIError() { IsError = true, Type = ErrorType.DefaultFailure, Message = response.Error };
                        else response = new Token() { status = new APIError(ErrorType.DefaultFailure) };
                    }
                }
            }
            catch (Exception e) { response.status = new APIError(ErrorType.ErrorCaught, e.Message); }
            return response;
        }

        /// <summary>
        /// The result is either the server's response body or a serialized APIResponse whose status
        /// holds TimeOut or DefaultFailure. Callers deserialize it into their own response type and
        /// read the status from there.
        /// </summary>
        public async Task<string> MakeWebRequest(MyModletRequestType requestType, object jsonContent = null, Dictionary<string, string> urlFormParameters = null, Dictionary<string, string> headers = null, Dictionary<string, string> urlParameter = null, int timeOutInSeconds = 10)
        {
            var result = string.Empty;

            // With no network connection nothing is sent, and the caller gets the same TimeOut
            // JSON as a request that timed out.
            if (NetworkStateManager.HasNetworkConnection())
            {
                try
                {
                    var    serverUrl   = GetServerUrl(requestType);
                    var    url         = GetUrl(requestType);
                    var    requestMethod = GetHttpMethod(requestType);

                    // The token lookup happens inside the try block, so an exception thrown while
                    // fetching it ends in the DefaultFailure JSON below.
                    if (RequiresAuth(requestType))
                    {
                        _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", await AccessToken());
                    }

                    HttpResponseMessage response = null;
                    var urlStr = serverUrl + url;

                    var request = new HttpRequestMessage(requestMethod, urlStr);
                    // Form parameters become the body first. On a POST that also has jsonContent,
                    // the JSON body set below replaces them.
                    if (urlFormParameters != null && urlFormParameters.Count > 0)
                    {
                        request.Content = new FormUrlEncodedContent(urlFormParameters);
                    }

                    // Extra headers go on this request only, not on the shared client, so they do
                    // not carry over to later calls.
                    if (headers != null && headers.Count > 0)
                    {
                        foreach (var header in headers)
                        {
                            request.Headers.Add(header.Key, header.Value);
                        }
                    }

                    // The body is serialized with Newtonsoft defaults and sent with an explicit
                    // application/json content type.
                    if ((requestMethod == HttpMethod.Post) && (jsonContent != null))
                    {
                        var json = JsonConvert.SerializeObject(jsonContent);
                        request.Content = new StringContent(json);
                        request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(@"application/json");
                    }

                    // With the default of 10, the request is cancelled after 10 seconds. A value
                    // of 0 or less sends the request with no cancellation token.
                    if (timeOutInSeconds > 0)
                    {
                        var tokenSource = new System.Threading.CancellationTokenSource();
                        tokenSource.CancelAfter(TimeSpan.FromSeconds(timeOutInSeconds));

                        // Any exception from the send is reported as TimeOut, not only
                        // cancellation, so a connection error within the time limit is also
                        // reported as a timeout.
                        try { response = await _httpClient.SendAsync(request, tokenSource.Token); }
                        catch { return JsonConvert.SerializeObject(new APIResponse() { status = new APIError(ErrorType.TimeOut) }); }
                    }
                    else
                    {
                        response = await _httpClient.SendAsync(request);
                    }
                    
                    // The body is returned whatever the HTTP status code is, so error replies from
                    // the server reach the caller as their JSON text.
                    result = await response.Content.ReadAsStringAsync();
                }
                catch (Exception)
                {
                    // Covers failures outside the timed send, such as the untimed send, the token
                    // lookup, or reading the body.
                    return JsonConvert.SerializeObject(new APIResponse() { status = new APIError(ErrorType.DefaultFailure) });
                }
            }
            else
            {
                result = JsonConvert.SerializeObject(new APIResponse() { status = new APIError(ErrorType.TimeOut) });
            }

            return result;
        }

        #endregion
    }
}
