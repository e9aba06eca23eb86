/*
 * Describes one graph: its index, its title, a list of NetworkGraphPoint values, a data-type
 * string and an id string.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class NetworkViewModel
    {
        public int Index { get; set; }
        public string Title { get; set; }
        public List<NetworkGraphPoint> GraphData { get; set; }
        public string DataType { get; set; }
        public string Id { get; set; }
    }
}
