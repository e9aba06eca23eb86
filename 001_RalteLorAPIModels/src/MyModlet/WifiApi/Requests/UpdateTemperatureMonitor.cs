/*
 * Request that posts a batch of temperature monitor samples, with the base email, user id and key
 * fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class UpdateTemperatureMonitor : WifiApiRequest
    {
        public List<ClientTemperatureMonitorData> Data;
    }
}
