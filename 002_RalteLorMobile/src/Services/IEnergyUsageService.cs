/*
 * Fetches the mobile energy usage summary, beside a read/write EnergyUsageNeedsUpdating flag.
 */
using System.Threading.Tasks;

using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;

namespace RalteLor.Mobile.Services
{
    public interface IEnergyUsageService
    {
        Task<EnergyUsageAndSummaryForMobile> GetEnergyUsageSummary();

        bool EnergyUsageNeedsUpdating { get; set; }
    }
}
