/*
 * Builds and sends HTTP requests to the rewards backend and returns the raw response body as a
 * string. Each RewardsRequestType maps to a base URL, a path and an HTTP method, and
 * MakeWebRequest joins these into one request on a shared HttpClient. SetCredentials must be
 * called before GetAuthToken, which posts the credentials as form fields and stores the returned
 * token. Later non-token requests send that token as a Bearer header, falling back to a token
 * saved in app properties. Failures are not thrown: they come back as a serialized APIResponse
 * whose status carries the error type.
 */
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.Common.Responses;
using RalteLor.Mobile.Common;
using RalteLor.API.Models.MyModlet.Account.Responses;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;

namespace RalteLor.Mobile.Services
{
    public class RewardsApiService : IRewardsApiService
    {        
        /// <summary>
        /// Holds the token from the last GetAuthToken or one loaded by AccessToken from app
        /// properties; it is null until either happens.
        /// </summary>
        private string _accessToken = null;
        private string _username = null;
        private string _password = null;
        private string _clientId = null;
        /// <summary>
        /// One client is reused for every request, so the Authorization default header set in
        /// MakeWebRequest stays on it between calls.
        /// </summary>
        private HttpClient _httpClient = new HttpClient();

        public RewardsApiService()
        {
        }
        /// <summary>
        /// Only the token request goes to the auth host; every other type, including any not
        /// listed, uses the rewards base URL.
        /// </summary>
        public string GetServerUrl(RewardsRequestType requestType)
        {
            string url = Defaults.RewardsBaseUrl;

            switch(requestType)
            {
                case RewardsRequestType.GetToken:
                    url = Defaults.AuthBaseUrl;
                    break;
                default:
                    break;
            }

            return url;
        }
        public string GetUrl(RewardsRequestType requestType)
        {
            // Types without a case fall through to the root path "/".
            string url = "/";

            switch (requestType)
            {
                case RewardsRequestType.GetToken:
                    url = "/token";
                    break;
                case RewardsRequestType.GetSummary:
                    url = "/api/summary";
                    break;
                case RewardsRequestType.GetCatalog:
                    url = "/api/catalog/mobile";
                    break;
                case RewardsRequestType.GetActivities:
                    url = "/api/activity/getAll";
                    break;
                case RewardsRequestType.Redeem:
                    url = "/api/redeem";
                    break;
                default:
                    break;
            }

            return url;
        }
        public HttpMethod GetHttpMethod(RewardsRequestType requestType)
        {
            // Catalog, summary and activity reads are GETs, and everything else is a POST. This
            // matters because MakeWebRequest attaches a JSON body only to POSTs.
            if (requestType == RewardsRequestType.GetCatalog
                || requestType == RewardsRequestType.GetSummary
                || requestType == RewardsRequestType.GetActivities)
            {
                return HttpMethod.Get;
            }
            return HttpMethod.Post;
        }
        public async Task<string> AccessToken()
        {
            if (_accessToken == null) // try and grab it from the app properties for one last try
            {
                // The loaded value is cached in the field, so app properties are read again only
                // while no non-null token has been found.
                _accessToken = (string)AppProperties.GetProperty(AppPropertyTypeNames.RewardsToken);
            }

            return _accessToken;
        }

        public void SetCredentials(string username, string password, string programName)
        {
            _username = username;
            _password = password;
            // Each of the two known program names stores its matching client id. Any other name
            // leaves the previous client id in place, which may still be null.
            if (programName == "Cool Points")
            {
                _clientId = "<REWARDS_CLIENT_ID_CE>";
            }
            else if (programName == "CoolControl")
            {
                _clientId = "<REWARDS_CLIENT_ID_NG>";
            }
        }

        public async Task<Token> GetAuthToken()
        {
            Token tokenResponse = null;

            try
            {
                // These four fields form the password-grant body, which MakeWebRequest sends as
                // form-url-encoded content to the token path.
                Dictionary<string, string> urlParams = new Dictionary<string, string>();
                urlParams.Add("username", _username);
                urlParams.Add("password", _password);
                urlParams.Add("grant_type", "password");
                urlParams.Add("client_id", _clientId);

                var response = await MakeWebRequest(RewardsRequestType.GetToken, null, urlParams, null, null, null, 0);
                // If the body deserializes to null, reading accessToken throws and the catch
                // builds a fresh Token. A Token whose accessToken is null clears the field, so the
                // next AccessToken call tries app properties.
                tokenResponse = JsonConvert.DeserializeObject<Token>(response);
                _accessToken = tokenResponse.accessToken;                
            }
            catch (Exception ex)
            {
                // Keeps any token already deserialized, or else creates an empty one, so callers
                // always get a non-null Token with the error in status.
                tokenResponse = tokenResponse ?? new Token();
                tokenResponse.status = new APIError(ErrorType.Unknown, ex.Message);
            }

            return tokenResponse;
        }
        
        /// <summary>
        /// The body is returned as-is whatever the HTTP status code. Only a missing network, an
        /// exception or a timeout is turned into error JSON.
        /// </summary>
        public async Task<string> MakeWebRequest(RewardsRequestType requestType, object jsonContent = null, Dictionary<string, string> urlFormParameters = null, Dictionary<string, string> headers = null, string accessToken = null, Dictionary<string, string> urlParameter = null, int timeOutInSeconds = 0)
        {
            string jsonResponse;
            if (Common.NetworkStateManager.HasNetworkConnection())
            {
                try
                {
                    string serverUrl = GetServerUrl(requestType);
                    string url = GetUrl(requestType);
                    HttpMethod requestMethod = GetHttpMethod(requestType);                    
                    
                    // Token requests carry their credentials in the form body, so the Bearer
                    // header is set only for the other types.
                    if (requestType != RewardsRequestType.GetToken)
                    {
                        _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", await AccessToken());
                    }

                    HttpResponseMessage httpResponse = null;
                    string webReqUrl = serverUrl + url;

                    HttpRequestMessage httpReq = new HttpRequestMessage(requestMethod, webReqUrl);

                    if (urlFormParameters != null && urlFormParameters.Count > 0)
                    {
                        httpReq.Content = new FormUrlEncodedContent(urlFormParameters);
                    }

                    if (headers != null && headers.Count > 0)
                    {
                        foreach (var item in headers)
                        {
                            httpReq.Headers.Add(item.Key, item.Value);
                        }
                    }

                    // When a POST gets both form parameters and a JSON object, this replaces the
                    // form content, so the JSON body wins.
                    if (requestMethod == HttpMethod.Post && jsonContent != null)
                    {
                        var json = JsonConvert.SerializeObject(jsonContent);
                        httpReq.Content = new StringContent(json);
                        httpReq.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    }

                    if (timeOutInSeconds > 0)
                    {
                        var cts = new CancellationTokenSource();
                        var httpResponseAwaitable = _httpClient.SendAsync(httpReq, cts.Token);
                        // The cancel timer starts right after the send begins. For example, 10
                        // cancels the send if no response has arrived within ten seconds.
                        cts.CancelAfter(TimeSpan.FromSeconds(timeOutInSeconds));

                        try
                        {
                            httpResponse = await httpResponseAwaitable;
                        }
                        catch
                        {
                            // Any exception from the timed send, not only cancellation, is
                            // reported as RequestTimeOut.
                            return JsonConvert.SerializeObject(new APIResponse() { status = new APIError(ErrorType.RequestTimeOut) });
                        }
                    }
                    else
                    {
                        httpResponse = await _httpClient.SendAsync(httpReq);
                    }

                    return await httpResponse.Content.ReadAsStringAsync();
                }
                catch (Exception)
                {
                    // Other exceptions, including those from the untimed send or from reading the
                    // body, become CouldNotMakeWebRequest.
                    jsonResponse = JsonConvert.SerializeObject(new APIResponse() { status = new APIError(ErrorType.CouldNotMakeWebRequest) });
                }
            }
            else
            {
                jsonResponse = JsonConvert.SerializeObject(new APIResponse() { status = new APIError(ErrorType.NoInternetNetwork) });
            }
            return jsonResponse;
        }
    }
}
