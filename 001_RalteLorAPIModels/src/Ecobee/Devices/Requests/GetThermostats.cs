/*
 * Request with no members beyond those APIRequest defines.
 */
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.Ecobee.Devices.Requests
{
    public class GetThermostats : APIRequest
    {
    }
}
