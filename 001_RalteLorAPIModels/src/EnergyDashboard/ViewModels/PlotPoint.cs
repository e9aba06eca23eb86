/*
 * One time and power sample, serialized under its property names because it has no JsonProperty
 * attributes.
 */
using System;

namespace RalteLor.API.Models.EnergyDashboard.ViewModels
{
    public class PlotPoint
    {
        public DateTime Time { get; set; }
        public double Power { get; set; }
    }
}
