/*
 * Logging-disable result with no members beyond those of APIError.
 */
using RalteLor.API.Models.Common.Errors;

namespace RalteLor.API.Models.SalesForce.Responses
{
    public class DisableLogging: APIError
    { }
}
