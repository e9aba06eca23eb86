/*
 * Returns locations as LocationViewModel items, beside a read/write LocationsNeedUpdating flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Services
{
    public interface ILocationService
    {
        bool LocationsNeedUpdating { get; set; }

        Task<List<LocationViewModel>> Locations();
    }
}
