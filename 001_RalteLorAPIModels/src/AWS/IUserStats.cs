namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (UserStats).
    /// </summary>
    public interface IUserStats
    {
    }
}
