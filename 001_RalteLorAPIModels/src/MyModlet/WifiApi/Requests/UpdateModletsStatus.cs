/*
 * Request that posts a batch of device statuses, each with its dongle MAC, update time and OTA
 * flag.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class UpdateModletsStatus : WifiApiRequest
    {
        public List<ModletStatus> Data;
    }
}
