/*
 * Stores the load curves as a new list sorted by Date, and a null input list throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalteLor.API.Models.MyModlet.DemandResponse
{
    public class LoadCurves
    {
        public List<LoadCurve> Curves;

        public LoadCurves(List<LoadCurve> curves)
        {
            Curves = curves.OrderBy(c => c.Date).ToList();
        }
    }
}
