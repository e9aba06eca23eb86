/*
 * Request that posts a batch of stop events from devices, each carrying an int value, with the
 * base identity fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class AddDemandResponseModletEventStop : WifiApiRequest
    {
        public List<ClientACEvent<int>> Data;
    }
}
