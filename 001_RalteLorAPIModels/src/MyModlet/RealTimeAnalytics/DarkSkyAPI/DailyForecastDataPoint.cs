namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.DarkSkyAPI
{
    /// <summary>
    /// One day of a daily forecast.
    /// </summary>
    public class DailyForecastDataPoint
    {
    }
}
