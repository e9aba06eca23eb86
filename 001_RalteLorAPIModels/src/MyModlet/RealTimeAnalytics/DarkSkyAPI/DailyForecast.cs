/*
 * Daily forecast block with a summary, an icon name and a list of daily data points.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.DarkSkyAPI
{
    public class DailyForecast
    {
        public string Summary { get; set; }
        public string Icon { get; set; }
        public List<DailyForecastDataPoint> Data { get; set; }
    }
}
