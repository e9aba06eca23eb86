/*
 * Response type for a device update; it adds no fields to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class Update : APIResponse
    {
    }
}
