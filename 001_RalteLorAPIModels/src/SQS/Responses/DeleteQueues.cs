/*
 * Queue-deletion result with only the inherited APIResponse fields and AWS status.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS.Responses
{
    public class DeleteQueues : AWSResponse
    {
        public DeleteQueues() : base() { }
    }
}
