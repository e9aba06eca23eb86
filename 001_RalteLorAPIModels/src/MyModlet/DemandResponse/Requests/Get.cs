/*
 * Empty request type; any JSON body maps to no fields.
 */
namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class Get
    {
    }
}
