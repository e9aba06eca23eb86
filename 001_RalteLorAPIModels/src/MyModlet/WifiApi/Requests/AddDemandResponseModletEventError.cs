/*
 * Request that posts a batch of error events, each carrying an int value.
 */
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class AddDemandResponseModletEventError : WifiApiRequest
    {
        public List<ClientACEvent<int>> Data;
    }
}
