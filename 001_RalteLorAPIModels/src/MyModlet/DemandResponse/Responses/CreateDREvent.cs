/*
 * Response type for event creation; it adds no fields to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class CreateDREvent : APIResponse
    {
    }
}
