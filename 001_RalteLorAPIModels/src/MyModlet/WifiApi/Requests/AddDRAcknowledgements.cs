/*
 * Request that posts a batch of event acknowledgements with the caller's email, user id and key.
 */
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class AddDRAcknowledgements : WifiApiRequest
    {
        public List<ClientThermostattedDRAck> Data;
    }
}
