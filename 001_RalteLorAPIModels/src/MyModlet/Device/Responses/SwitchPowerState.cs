/*
 * Response type for a power state change; it adds no fields to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class SwitchPowerState : APIResponse
    {
    }
}
