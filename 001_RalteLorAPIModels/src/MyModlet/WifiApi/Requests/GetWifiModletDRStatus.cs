/*
 * Asks for the demand response status of one device by its MAC.
 */
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class GetWifiModletDRStatus : WifiApiRequest
    {
        public string ModletMacAddress;
    }

}
