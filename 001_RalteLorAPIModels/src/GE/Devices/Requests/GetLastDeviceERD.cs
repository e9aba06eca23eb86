/*
 * Adds nothing to GEAPIRequest, so it sends only emailAddress and programName.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Requests;

namespace RalteLor.API.Models.GE.Devices.Requests
{
    public class GetLastDeviceERD : GEAPIRequest
    {
        
    }
}
