/*
 * Response status codes grouped by value: zero for success, 10 on its own, and 50 through 55.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.SalesForce.Responses
{
    public enum StatusCodes
    {
        Success = 0,

        SuspectPartialApplianceMatch = 10,

        MissingBrand = 50,
        MissingEmail = 51,
        MissingModelNumber = 52,
        MissingSerialNumber = 53,
        DuplicateApplianceGroup = 54,
        AmbigousAccountSelection = 55
    }
}
