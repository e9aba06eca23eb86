namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (RealTimeLoadCurve).
    /// </summary>
    public interface IRealTimeLoadCurve
    {
    }
}
