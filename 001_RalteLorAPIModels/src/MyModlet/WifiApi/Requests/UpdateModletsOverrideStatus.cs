/*
 * Request that posts a batch of override states for devices, each with its dongle MAC and update
 * time.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class UpdateModletsOverrideStatus : WifiApiRequest
    {
        public List<ModletOverrideStatus> Data;
    }
}
