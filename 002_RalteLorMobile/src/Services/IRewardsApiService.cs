/*
 * Same shape as the MyModlet API surface, except that the call also accepts an explicit access
 * token, its timeout defaults to 0, and SetCredentials also takes a program name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.API.Models.MyModlet.Account.Responses;

namespace RalteLor.Mobile.Services
{
    public interface IRewardsApiService
    {
        Task<string> MakeWebRequest(RewardsRequestType requestType, object jsonContent = null,
            Dictionary<string, string> urlFormParameters = null, Dictionary<string, string> headers = null,
            string accessToken = null, Dictionary<string, string> urlParameter = null, int timeOutInSeconds = 0);

        void SetCredentials(string username, string password, string programName);

        Task<Token> GetAuthToken();
    }
}
