namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (Reading).
    /// </summary>
    public interface IReading
    {
    }
}
