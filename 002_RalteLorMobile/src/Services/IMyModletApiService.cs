/*
 * Raw request surface for the MyModlet API, keyed by request type, returning the response as a
 * string with a 10-second default timeout. Credentials are passed in through SetCredentials, while
 * GetAuthToken takes no arguments and returns a Token.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.API.Models.MyModlet.Account.Responses;

namespace RalteLor.Mobile.Services
{
    public interface IMyModletApiService
    {
        Task<string> MakeWebRequest(MyModletRequestType requestType, object jsonContent = null,
            Dictionary<string, string> urlFormParameters = null, Dictionary<string, string> headers = null,
            Dictionary<string, string> urlParameter = null, int timeOutInSeconds = 10);

        void SetCredentials(string username, string password);

        Task<Token> GetAuthToken();
    }
}
