/*
 * Hourly forecast block with a summary, an icon name and a list of hourly data points.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.DarkSkyAPI
{
    public class HourlyForecast
    {
        public string Summary { get; set; }
        public string Icon { get; set; }
        public List<HourlyForecastDataPoint> Data { get; set; }
    }
}
