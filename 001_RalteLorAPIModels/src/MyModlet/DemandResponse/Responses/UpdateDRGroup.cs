/*
 * Response type that inherits CreateDRGroup unchanged, so both share one shape.
 */
namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class UpdateDRGroup : CreateDRGroup
    {
    }
}
