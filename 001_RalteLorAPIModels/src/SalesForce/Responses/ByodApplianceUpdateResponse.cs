/*
 * Update result with a list of item statuses, each holding a status code, a message and an input
 * reference index.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SalesForce.Responses
{
    public class ByodApplianceUpdateResponse : APIResponse
    {
        public List<ByodApplianceUpdateStatus> itemStatus;
    }

    public class ByodApplianceUpdateStatus 
    {
        public int statusCode;
        public string statusMessage;
        public int inputRefIndex;
    }
}
