/*
 * Fetches demand response data as a Get response, beside a read/write DRNeedUpdating flag.
 */
using System.Threading.Tasks;

using RalteLor.API.Models.MyModlet.DemandResponse.Responses;

namespace RalteLor.Mobile.Services
{
    public interface IDemandResponseService
    {
        bool DRNeedUpdating { get; set; }
        Task<Get> DemandResponseGet();
    }
}
