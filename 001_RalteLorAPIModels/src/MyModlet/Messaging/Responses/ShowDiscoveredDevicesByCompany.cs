/*
 * Response type that adds no fields to the APIResponse base.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    public class ShowDiscoveredDevicesByCompany : APIResponse
    { }
}
