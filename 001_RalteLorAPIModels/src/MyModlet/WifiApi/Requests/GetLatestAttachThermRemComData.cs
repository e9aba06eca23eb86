/*
 * Asks for the latest attach data of one dongle, named by its MAC, with the base identity fields.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class GetLatestAttachThermRemComData : WifiApiRequest
    {
        public string DongleMacAddress;
    }
}
