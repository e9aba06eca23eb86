/*
 * Carries one event acknowledgement, with its event id, index and creation time, plus the base
 * identity fields.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class UpdateModletNonThermostattedDREventStatus : WifiApiRequest
    {
        public ClientNonThermostattedDRAck Ack;
    }
}
