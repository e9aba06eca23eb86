/*
 * Work order summary fill response with only inherited APIResponse fields.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class WorkOrderSummaryFill : APIResponse
    {
    }
}
