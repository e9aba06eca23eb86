/*
 * Empty base for requests that are sent without the email, user id and key fields.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class WifiPublicApiRequest
    {
    }
}
