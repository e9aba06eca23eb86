/*
 * Sends commissioning requests to the base URL from Defaults and returns the raw response body as
 * a string. GetUrl and GetHttpMethod map each request type to a path and a verb. MakeWebRequest
 * joins that path to the base URL, builds headers and body, and sends the request through one
 * shared HttpClient. The failures it handles become a serialized APIResponse whose status holds
 * the error, so callers parse the same JSON envelope in both cases.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.Common.Responses;
using RalteLor.Mobile.Common;
using Xamarin.Essentials;

namespace RalteLor.Mobile.Services
{
    public class CommissioningApiService : ICommissioningApiService
    {
        /// <summary>
        /// One HttpClient is reused for every request made through this instance.
        /// </summary>
        private HttpClient _httpClient = new HttpClient();

        public CommissioningApiService()
        {
        }

        public string GetServerUrl()
        {
            return Defaults.CommissioningBaseUrl;
        }

        public string GetUrl(CommissioningRequestType requestType)
        {
            switch (requestType)
            {
                // Three request types share the network configuration path, and only the verb and
                // body tell them apart. Unknown types fall through to the root path.
                case CommissioningRequestType.GetMacAddress:
                case CommissioningRequestType.SelectNetwork:
                case CommissioningRequestType.SwitchAP:
                    return "/gainspan/system/config/network";
                case CommissioningRequestType.GetApList:
                    return "/gainspan/system/prov/ap_list";
                default:
                    return "/";
            }
        }

        public HttpMethod GetHttpMethod(CommissioningRequestType requestType)
        {
            switch (requestType)
            {
                // Only these two types are sent as GET; every other type, including SelectNetwork
                // and SwitchAP, is sent as POST.
                case CommissioningRequestType.GetMacAddress:
                case CommissioningRequestType.GetApList:
                    return HttpMethod.Get;
                default:
                    return HttpMethod.Post;
            }
        }

        public async Task<string> MakeWebRequest(CommissioningRequestType requestType, object jsonContent = null, Dictionary<string, string> urlFormParameters = null, Dictionary<string, string> headers = null, Dictionary<string, string> urlParameter = null, int timeOutInSeconds = 10)
        {
            if (NetworkStateManager.HasNetworkConnection())
            {
                var serverUrl = GetServerUrl();
                var url = GetUrl(requestType);
                var httpMethod = GetHttpMethod(requestType);
                HttpResponseMessage response = null;

                // Plain string concatenation: the path is appended directly to the base URL, and
                // no slash is added or removed.
                var endpointUrl = serverUrl + url;

                var message = new HttpRequestMessage(httpMethod, endpointUrl);

                // Form content is set first, but the POST branches below replace it when they set
                // a body. Form parameters therefore reach the server only for GET requests, or for
                // POSTs of other types with null jsonContent.
                if (urlFormParameters != null && urlFormParameters.Count > 0)
                {
                    message.Content = new FormUrlEncodedContent(urlFormParameters);
                }

                if (headers != null && headers.Count > 0)
                {
                    foreach (var header in headers)
                    {
                        message.Headers.Add(header.Key, header.Value);
                    }
                }

                if (httpMethod == HttpMethod.Post)
                {
                    // For these two types jsonContent must already be an XML string; it is sent
                    // unchanged with an XML content type.
                    if (requestType == CommissioningRequestType.SelectNetwork || requestType == CommissioningRequestType.SwitchAP)
                    {
                        message.Content = new StringContent((string)jsonContent);
                        message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/xml");
                    }
                    else if (jsonContent != null)
                    {
                        var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(jsonContent);

                        message.Content = new StringContent(jsonString);
                        message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    }   
                }

                // A positive timeout cancels the send after that many seconds; zero or less sends
                // without a limit and lets exceptions propagate.
                if(timeOutInSeconds > 0)
                {
                    var cts = new CancellationTokenSource();
                    cts.CancelAfter(TimeSpan.FromSeconds(timeOutInSeconds));

                    try
                    {
                        response = await _httpClient.SendAsync(message, cts.Token);
                    }
                    catch(Exception)
                    {
                        // Any exception from the send, not only cancellation, is reported as
                        // RequestTimedOut.
                        var averror = new APIError(ErrorType.RequestTimedOut);
                        var apiResponse = new APIResponse();
                        apiResponse.status = averror;
                        var responseString = Newtonsoft.Json.JsonConvert.SerializeObject(apiResponse);
                        return responseString;
                    }
                }
                else
                {
                    response = await _httpClient.SendAsync(message);
                }

                // The status code is not checked; the body is returned as it arrived.
                var result = await response.Content.ReadAsStringAsync();

                return result;
            }
            else
            {
                //No network, return error response
                var averror = new APIError(ErrorType.NoInternetConnection);
                // Without a connection no request is attempted, and the caller gets a
                // NoInternetConnection envelope instead.
                var unauthResponse = new APIResponse();
                unauthResponse.status = averror;
                var unauthorizedStr = Newtonsoft.Json.JsonConvert.SerializeObject(unauthResponse);
                return unauthorizedStr;
            }
        }
    }
}
