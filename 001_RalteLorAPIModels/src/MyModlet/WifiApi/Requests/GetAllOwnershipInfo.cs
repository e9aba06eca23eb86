/*
 * Request with no fields, built on the empty public request base.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class GetAllOwnershipInfo : WifiPublicApiRequest
    {
    }
}
