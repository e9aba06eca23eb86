/*
 * Response type for device type removal; it adds no fields to APIResponse.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class DeviceTypeDelete : APIResponse
    {
    }
}
