/*
 * Empty request type with no fields, internal to this assembly.
 */
namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    class GetAll
    {
    }
}
