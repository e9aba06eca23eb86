namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (RealTimeAnalyticsReading).
    /// </summary>
    public interface IRealTimeAnalyticsStat
    {
    }
}
