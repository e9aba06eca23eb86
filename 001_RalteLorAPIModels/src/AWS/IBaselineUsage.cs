namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (BaselineUsage).
    /// </summary>
    public interface IBaselineUsage
    {
    }
}
