/*
 * Internal class with no members, visible only within its own assembly.
 */
namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    internal class GetAll
    {
    }
}
