/*
 * Update request with exactly CreateDRGroup's fields and JSON keys, inherited unchanged.
 */
namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class UpdateDRGroup : CreateDRGroup
    {
    }
}
