/*
 * Dalbera group: the base group shape, filled with Dalbera users.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera
{
    public class DRGroup : BaseDRGroup<DRUser>
    {

    }
}
