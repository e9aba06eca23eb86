/*
 * Response status codes: zero is success, and the other values fall in bands 10 to 14 and 50.
 */
namespace RalteLor.API.Models.SalesForce.Responses
{
    public enum Status
    {
        Success = 0,

        NoMatchingSalesOrder = 10,
        NonExistentOrder = 11,
        MissingOrderNumber = 12,
        MissingOrderStatus = 13,
        AmbiguousUpdate = 14,

        InvalidSoStatus = 50,
    }
}
