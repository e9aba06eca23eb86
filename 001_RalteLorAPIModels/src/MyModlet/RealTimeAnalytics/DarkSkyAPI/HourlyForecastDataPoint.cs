namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.DarkSkyAPI
{
    /// <summary>
    /// One hour of an hourly forecast.
    /// </summary>
    public class HourlyForecastDataPoint
    {
    }
}
