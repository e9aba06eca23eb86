/*
 * Request with no members of its own; its body is whatever APIRequest defines.
 */
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.User.Requests
{
    public class Delete : APIRequest
    {
    }
}
