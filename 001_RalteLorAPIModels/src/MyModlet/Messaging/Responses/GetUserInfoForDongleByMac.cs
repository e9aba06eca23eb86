using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    /// <summary>
    /// APIResponse when a request for dongle user's information is received from Radioconnect.
    /// </summary>
    public class GetUserInfoForDongleByMac : APIResponse
    {
    }
}
