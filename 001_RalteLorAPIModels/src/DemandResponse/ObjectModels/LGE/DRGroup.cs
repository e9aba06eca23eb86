/*
 * LGE group: the base group shape, filled with LGE users.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.LGE
{
    public class DRGroup : BaseDRGroup<DRUser>
    {

    }
}
