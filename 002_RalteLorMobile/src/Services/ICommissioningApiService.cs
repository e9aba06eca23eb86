/*
 * Raw HTTP call surface for commissioning. Each request kind in the enum selects one call, which
 * takes an optional JSON body, form fields, headers and URL parameters and returns the response as
 * a string. The timeout defaults to 10 seconds.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.Mobile.Models.Xml;

namespace RalteLor.Mobile.Services
{
    public enum CommissioningRequestType
    {
        GetMacAddress,
        GetApList,
        SelectNetwork,
        SwitchAP
    }

    public interface ICommissioningApiService
    {
        Task<string> MakeWebRequest(CommissioningRequestType requestType, object jsonContent = null,
            Dictionary<string, string> urlFormParameters = null, Dictionary<string, string> headers = null,
            Dictionary<string, string> urlParameter = null, int timeOutInSeconds = 10);
    }
}
