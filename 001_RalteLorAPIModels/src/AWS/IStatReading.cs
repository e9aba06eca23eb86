namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Marks a storage row type (StatReading).
    /// </summary>
    public interface IStatReading
    {
    }
}
