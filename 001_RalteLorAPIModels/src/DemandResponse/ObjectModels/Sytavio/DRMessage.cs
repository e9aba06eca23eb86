/*
 * Sytavio message: the base message, with only an empty constructor added.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio
{
    public class DRMessage : BaseDRMessage
    {
        public DRMessage()
        {
        }
    }
}
