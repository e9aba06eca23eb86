/*
 * Declares no members and serializes to an empty JSON object.
 */
using RalteLor.API.Models.GE.Common.Requests;

namespace RalteLor.API.Models.GE.Devices.Requests
{
    public class GetAllDeviceResults
    {
    }
}
