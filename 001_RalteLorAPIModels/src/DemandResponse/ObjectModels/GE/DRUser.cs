/*
 * GE user: the base user fields, with nothing added.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.GE
{
    public class DRUser : BaseDRUser
    {
    }
}
