/*
 * Response for adding vehicle data; it carries only the APIResponse members.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Orbcomm.Responses
{
    public class AddData : APIResponse { }
}
