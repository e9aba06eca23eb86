/*
 * Names the device whose remote is to be removed, by its MAC, with the base identity fields.
 */
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class RemoveRemote : WifiApiRequest
    {
        public string ModletMacAddress;

    }
}
