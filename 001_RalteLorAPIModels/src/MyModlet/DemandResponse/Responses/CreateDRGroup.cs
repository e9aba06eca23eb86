/*
 * Response type for group creation; it adds no fields to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class CreateDRGroup : APIResponse
    {
    }
}
