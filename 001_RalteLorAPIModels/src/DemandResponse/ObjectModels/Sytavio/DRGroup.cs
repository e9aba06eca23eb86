/*
 * Sytavio group: the base group shape, filled with Sytavio users.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio
{
    public class DRGroup : BaseDRGroup<DRUser>
    {

    }
}
