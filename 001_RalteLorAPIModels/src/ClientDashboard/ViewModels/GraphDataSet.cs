/*
 * One titled series; nothing keeps Labels and Values the same length, and both start null.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class GraphDataSet
    {
        public string Title { get; set; }
        public List<string> Labels { get; set; }
        public List<double> Values { get; set; }
    }
}
